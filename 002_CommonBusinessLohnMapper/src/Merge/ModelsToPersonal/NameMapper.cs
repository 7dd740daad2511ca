/*
 * Builds the name part of a Lohnkonto record from the flat list of MergeModel entries, looking up
 * each field by a key made of ModelId, a dot and the field name. Vorname, Familienname and Titel
 * are copied through IsNullOrWhiteSpaceToEmpty and have no Specified flag. Namenszusatz and
 * Vorsatzwort are parsed with ToEnum, and their Specified flags record whether parsing worked.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
	/// <summary>
	/// ModelsToPersonalMapper for PersonalKundeMandantArbeitnehmerLohnkontoName
	/// </summary>
	internal class NameMapper<T>
		: ModelsToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoName
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NameMapper{T}"/> class.
		/// </summary>
		/// <param name="modelId">Komplexer Name des Personalmodells in der ModelsContainer Klasse.</param>
		/// <param name="models">Whitelist der Models mit den Personaldaten.</param>
		/// <param name="personalXsdDataProvider">Datenzugriff für das Personal.</param>
		internal NameMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}

		#endregion

		#region Protected Properties

		/// <inheritdoc />
		protected override string PersonalPropertyName
		{
			get { return "Name"; }
		}

		#endregion
		#region Public Methods

		/// <inheritdoc />
		public override T Map()
		{
			// Delegates to MapLazy because this mapper builds no nested objects, so full and lazy
			// mapping return the same thing.
			return MapLazy();
		}

		/// <inheritdoc />
		public override T MapLazy()
		{
			// A new object is made on every call; a field whose model is missing keeps its initial
			// value, so callers get a partly filled name rather than an error.
			PersonalKundeMandantArbeitnehmerLohnkontoName result = new PersonalKundeMandantArbeitnehmerLohnkontoName();
			MergeModel model = null;

			// Vorname
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Vorname"))).SingleOrDefault();
			// With ModelId M the key is M.Vorname. SingleOrDefault gives null when no model
			// matches, and this block is then skipped; it throws InvalidOperationException when
			// two models share the key, so keys must be unique in Models.
			if (model != null)
			{
				result.Vorname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = null;
			}

			// Familienname
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Familienname"))).SingleOrDefault();
			if (model != null)
			{
				result.Familienname = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = null;
			}

			// Namenszusatz
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Namenszusatz"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// An unparsable value leaves success false, and NamenszusatzSpecified then marks
				// the enum as not set, so its value is not taken as given.
				result.Namenszusatz = model.ValueUse.ToEnum<NamenszusatzSType>(out success);
				result.NamenszusatzSpecified = success;
				model = null;
			}

			// Vorsatzwort
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Vorsatzwort"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.Vorsatzwort = model.ValueUse.ToEnum<VorsatzwortSType>(out success);
				result.VorsatzwortSpecified = success;
				model = null;
			}

			// Titel
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Titel"))).SingleOrDefault();
			if (model != null)
			{
				result.Titel = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = null;
			}

			// The cast works only when T is exactly this name class, because that exact type is
			// what was created above.
			return (T)result;
		}

		#endregion
	}
}
