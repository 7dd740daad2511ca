/*
 * Fills the Pflegeversicherung block of the social-insurance data from MergeModel entries keyed by
 * ModelId, a dot and the field name. PvPrvGesamtbeitrag and Basisabsicherung go through
 * ToNullableDecimal, and Elterneigenschaft goes through ToNullableBoolean. PvSchluessel is read
 * with GetEnumerationValue instead of ValueUse and then converted by ToEnumByXmlEnumAttribute.
 * Each Specified flag copies the success of its conversion, and Map simply returns MapLazy.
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
	/// ModelsToPersonalMapper for PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
	/// </summary>
	internal class PflegeversicherungMapper<T>
		: ModelsToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="PflegeversicherungMapper{T}"/> class.
		/// </summary>
		/// <param name="modelId">Komplexer Name des Personalmodells in der ModelsContainer Klasse.</param>
		/// <param name="models">Whitelist der Models mit den Personaldaten.</param>
		/// <param name="personalXsdDataProvider">Datenzugriff für das Personal.</param>
		internal PflegeversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}
		#endregion

		#region Protected Properties

		/// <inheritdoc />
		protected override string PersonalPropertyName
		{
			get { return "Pflegeversicherung"; }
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
			// Each lookup below scans the whole Models sequence again and skips null entries. A
			// missing key leaves that property and its Specified flag unchanged.
			PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung result = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();
			MergeModel model = null;

			// PvPrvGesamtbeitrag
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "PvPrvGesamtbeitrag"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// The nullable result is stored directly, and PvPrvGesamtbeitragSpecified takes
				// the parse outcome, so an unparsable amount is marked as not specified.
				result.PvPrvGesamtbeitrag = model.ValueUse.ToNullableDecimal(out success);
				result.PvPrvGesamtbeitragSpecified = success;
				model = null;
			}

			// Basisabsicherung
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Basisabsicherung"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.Basisabsicherung = model.ValueUse.ToNullableDecimal(out success);
				result.BasisabsicherungSpecified = success;
				model = null;
			}

			// Elterneigenschaft
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Elterneigenschaft"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.Elterneigenschaft = model.ValueUse.ToNullableBoolean(out success);
				result.ElterneigenschaftSpecified = success;
				model = null;
			}

			// PvSchluessel
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "PvSchluessel"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// The key comes from GetEnumerationValue(model), not from ValueUse. When
				// ToEnumByXmlEnumAttribute finds no matching member, success is false and
				// PvSchluesselSpecified stays false.
				result.PvSchluessel = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<PvSchluesselSType>(out success);
				result.PvSchluesselSpecified = success;
				model = null;
			}

			// The cast succeeds only when T is exactly the Pflegeversicherung class that was
			// created above.
			return (T)result;
		}

		#endregion
	}
}
