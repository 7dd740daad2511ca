/*
 * Fills the Rentenversicherung block with two fields taken from MergeModel entries keyed by
 * ModelId, a dot and the field name. RvSchluessel is read through GetEnumerationValue and
 * ToEnumByXmlEnumAttribute, and RvFrwZusatzzahlung is parsed with ToNullableDecimal. Each
 * Specified flag copies its conversion's success, and Map returns the MapLazy result unchanged.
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
	/// ModelsToPersonalMapper for PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
	/// </summary>
	internal class RentenversicherungMapper<T>
		: ModelsToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="RentenversicherungMapper{T}"/> class.
		/// </summary>
		/// <param name="modelId">Komplexer Name des Personalmodells in der ModelsContainer Klasse.</param>
		/// <param name="models">Whitelist der Models mit den Personaldaten.</param>
		/// <param name="personalXsdDataProvider">Datenzugriff für das Personal.</param>
		internal RentenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}
		#endregion

		#region Protected Properties

		/// <inheritdoc />
		protected override string PersonalPropertyName
		{
			get { return "Rentenversicherung"; }
		}

		#endregion

		#region Public Methods

		/// <inheritdoc />
		public override T Map()
		{
			return MapLazy();
		}

		/// <inheritdoc />
		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung result = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();
			MergeModel model = null;

			// RvSchluessel
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "RvSchluessel"))).SingleOrDefault();
			// SingleOrDefault returns null when the key M.RvSchluessel is absent, which skips this
			// block. It throws InvalidOperationException when two models share that key.
			if (model != null)
			{
				bool success;
				result.RvSchluessel = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<RvSchluesselSType>(out success);
				result.RvSchluesselSpecified = success;
				model = null;
			}

			// RvFrwZusatzzahlung
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "RvFrwZusatzzahlung"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// An unparsable amount leaves success false, so RvFrwZusatzzahlungSpecified marks
				// the amount as not set.
				result.RvFrwZusatzzahlung = model.ValueUse.ToNullableDecimal(out success);
				result.RvFrwZusatzzahlungSpecified = success;
				model = null;
			}

			// This is valid only when T is exactly this class, since that exact instance is the
			// one being cast.
			return (T)result;
		}

		#endregion
	}
}
