/*
 * Builds the Steuerdaten block of a Lohnkonto from MergeModel entries, looking up twelve fields by
 * a key made of ModelId, a dot and the field name. Each field is converted according to its type:
 * SteuerID is treated as text, while Lohnsteuerklasse and both Konfession fields go through
 * GetEnumerationValue and ToEnum. BesondereBesteuerung goes through ToEnumByXmlEnumAttribute,
 * amounts through ToNullableDecimal and yes/no fields through ToNullableBoolean. Every field
 * except SteuerID sets its Specified flag from the conversion result, and Map returns MapLazy
 * because no nested objects are mapped here.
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
	/// ModelsToPersonalMapper for PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
	/// </summary>
	internal class SteuerdatenMapper<T>
		: ModelsToPersonalMapper<T>
		where T : PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="SteuerdatenMapper{T}"/> class.
		/// </summary>
		/// <param name="modelId">Komplexer Name des Personalmodells in der ModelsContainer Klasse.</param>
		/// <param name="models">Whitelist der Models mit den Personaldaten.</param>
		/// <param name="personalXsdDataProvider">Datenzugriff für das Personal.</param>
		internal SteuerdatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(modelId, models, personalXsdDataProvider)
		{
		}
		#endregion

		#region Protected Properties

		/// <inheritdoc />
		protected override string PersonalPropertyName
		{
			get { return "Steuerdaten"; }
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
			// Fields whose key is missing from Models keep the values the new object starts with.
			// The key lookup runs against the whole sequence again for each of the twelve fields.
			PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten result = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();
			MergeModel model = null;

			// SteuerID
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "SteuerID"))).SingleOrDefault();
			if (model != null)
			{
				// SteuerID has no Specified flag, so it is set whenever its model exists.
				result.SteuerID = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
				model = null;
			}

			// Lohnsteuerklasse
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Lohnsteuerklasse"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// The tax class is read from GetEnumerationValue rather than ValueUse and
				// converted with ToEnum, unlike BesondereBesteuerung further down, which goes
				// through ToEnumByXmlEnumAttribute.
				result.Lohnsteuerklasse = GetEnumerationValue(model).ToEnum<LohnsteuerklasseSType>(out success);
				result.LohnsteuerklasseSpecified = success;
				model = null;
			}

			// Lohnsteuerfaktor
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Lohnsteuerfaktor"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// Lohnsteuerfaktor is a plain decimal, so GetValueOrDefault turns a null
				// conversion result into 0. LohnsteuerfaktorSpecified carries success, so the
				// flag, not the value, tells whether a factor was given.
				result.Lohnsteuerfaktor = model.ValueUse.ToNullableDecimal(out success).GetValueOrDefault();
				result.LohnsteuerfaktorSpecified = success;
				model = null;
			}

			// Kinderfreibetrag
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Kinderfreibetrag"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// This collapses to 0 in the same way as Lohnsteuerfaktor: a null Kinderfreibetrag
				// is stored as 0, and only KinderfreibetragSpecified tells it apart from a real 0.
				result.Kinderfreibetrag = model.ValueUse.ToNullableDecimal(out success).GetValueOrDefault();
				result.KinderfreibetragSpecified = success;
				model = null;
			}

			// AnKonfession
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "AnKonfession"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// AnKonfession and EgKonfession share KonfessionSType and the same conversion;
				// they differ only in their key.
				result.AnKonfession = GetEnumerationValue(model).ToEnum<KonfessionSType>(out success);
				result.AnKonfessionSpecified = success;
				model = null;
			}

			// EgKonfession
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "EgKonfession"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.EgKonfession = GetEnumerationValue(model).ToEnum<KonfessionSType>(out success);
				result.EgKonfessionSpecified = success;
				model = null;
			}

			// SteuerfreibetragMonat
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "SteuerfreibetragMonat"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// The monthly and yearly allowances stay nullable, unlike Lohnsteuerfaktor and
				// Kinderfreibetrag, so the converted result is stored as is.
				result.SteuerfreibetragMonat = model.ValueUse.ToNullableDecimal(out success);
				result.SteuerfreibetragMonatSpecified = success;
				model = null;
			}

			// SteuerfreibetragJahr
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "SteuerfreibetragJahr"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.SteuerfreibetragJahr = model.ValueUse.ToNullableDecimal(out success);
				result.SteuerfreibetragJahrSpecified = success;
				model = null;
			}

			// isHinzurechnungsbetrag
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "isHinzurechnungsbetrag"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.isHinzurechnungsbetrag = model.ValueUse.ToNullableBoolean(out success);
				result.isHinzurechnungsbetragSpecified = success;
				model = null;
			}

			// BesondereBesteuerung
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "BesondereBesteuerung"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				// The text from GetEnumerationValue is matched by ToEnumByXmlEnumAttribute; a
				// value that matches no member leaves BesondereBesteuerungSpecified false.
				result.BesondereBesteuerung = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<BesondereBesteuerungSType>(out success);
				result.BesondereBesteuerungSpecified = success;
				model = null;
			}

			// BeschraenkteEinkommenssteuer
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "BeschraenkteEinkommenssteuer"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.BeschraenkteEinkommenssteuer = model.ValueUse.ToNullableBoolean(out success);
				result.BeschraenkteEinkommenssteuerSpecified = success;
				model = null;
			}

			// AbwaelzungPauschalsteuerMinijob
			model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "AbwaelzungPauschalsteuerMinijob"))).SingleOrDefault();
			if (model != null)
			{
				bool success;
				result.AbwaelzungPauschalsteuerMinijob = model.ValueUse.ToNullableBoolean(out success);
				result.AbwaelzungPauschalsteuerMinijobSpecified = success;
				model = null;
			}

			// The cast succeeds only when T is exactly the Steuerdaten class that was created
			// above.
			return (T)result;
		}

		#endregion
	}
}
