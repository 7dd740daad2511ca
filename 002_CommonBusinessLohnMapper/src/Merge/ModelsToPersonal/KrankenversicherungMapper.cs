using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    /// <summary>
    /// Mapper für <see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung">
    /// </summary>
    /// <typeparam name="T">Krankenversicherung</typeparam>
    internal class KrankenversicherungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
    {
        #region Konstruktor (1)

        /// <summary>
        /// Standard.ctor
        /// </summary>
        /// <param name="modelId">Id des Models zum Mappen</param>
        /// <param name="models">Zu mappende Werte</param>
        internal KrankenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        { }

        #endregion

        #region Eigenschaft (1)

        /// <summary>
        /// Name der Eigenschaft in <see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung"/>
        /// </summary>
        protected override string PersonalPropertyName
        {
            get
            {
                return "Krankenversicherung";
            }
        }

        #endregion

        #region Methode (2)

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung"/> zurück.
        /// </summary>
        /// <returns><see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung"/></returns>
        public override T Map()
        {
            // No child mappers are involved, so Map and MapLazy give the same result.
            return this.MapLazy();
        }

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung"/> zurück.
        /// </summary>
        /// <returns><see cref="PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung"/></returns>
        public override T MapLazy()
        {
            // Each field is looked up by the id "ModelId.Fieldname". For example, ModelId "A"
            // gives "A.Basisabsicherung". Fields without a matching model keep their default, and
            // their Specified flag stays false.
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherung = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung();

            MergeModel wert = null;

            #region KvPrvGesamtbeitrag

            // SingleOrDefault throws if two models share the same id, so each id may occur at most
            // once. Null entries in Models are ignored.
            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "KvPrvGesamtbeitrag"))).SingleOrDefault();

            if (wert != null)
            {
                krankenversicherung.KvPrvGesamtbeitrag = wert.ValueUse.ToNullableDecimal(out bool kvPrvGesamtbeitragKonvertiert);
                // The Specified flag follows the conversion. A value that is not a valid decimal
                // leaves the flag false, so a default 0 is not marked as set.
                krankenversicherung.KvPrvGesamtbeitragSpecified = kvPrvGesamtbeitragKonvertiert;

                wert = null;
            }

            #endregion

            #region Basisabsicherung

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Basisabsicherung"))).SingleOrDefault();

            if (wert != null)
            {
                krankenversicherung.Basisabsicherung = wert.ValueUse.ToNullableDecimal(out bool basisabsicherungKonvertiert);
                krankenversicherung.BasisabsicherungSpecified = basisabsicherungKonvertiert;

                wert = null;
            }

            #endregion

            #region KvSchluessel

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "KvSchluessel"))).SingleOrDefault();

            if (wert != null)
            {
                // Unlike the two decimal fields, KvSchluessel is read through GetEnumerationValue
                // and converted with ToEnumByXmlEnumAttribute. Its Specified flag is likewise true
                // only on successful conversion.
                krankenversicherung.KvSchluessel = this.GetEnumerationValue(wert).ToEnumByXmlEnumAttribute<KvSchluesselSType>(out bool kvSchluesselKonvertiert);
                krankenversicherung.KvSchluesselSpecified = kvSchluesselKonvertiert;

                wert = null;
            }

            #endregion

            return (T)krankenversicherung;
        }

        #endregion
    }
}
