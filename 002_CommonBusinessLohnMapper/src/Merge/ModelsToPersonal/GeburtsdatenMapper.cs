/*
 * Builds a birth-data record from a flat set of merge models, each matched by an id made of the
 * mapper's ModelId, a dot and a field name. It checks seven fields in turn. Each field reads at
 * most one matching model and converts that model's ValueUse. For the date, country and enum
 * fields, it also sets the paired Specified flag from the conversion's out result. Models that are
 * missing leave their fields at the new record's defaults.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    /// <summary>
    /// Mapper für <see cref="PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten">
    /// </summary>
    /// <typeparam name="T">Geburtsdaten</typeparam>
    internal class GeburtsdatenMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten
    {
        #region Konstruktor (1)

        /// <summary>
        /// Standard.ctor
        /// </summary>
        /// <param name="modelId">Id des Models zum Mappen</param>
        /// <param name="models">Zu mappende Werte</param>
        internal GeburtsdatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        { }

        #endregion

        #region Eigenschaft (1)

        /// <summary>
        /// Name der Eigenschaft in <see cref="PersonalKundeMandantArbeitnehmerLohnkonto"/>
        /// </summary>
        protected override string PersonalPropertyName
        {
            get
            {
                return "Geburtsdaten";
            }
        }

        #endregion

        #region Methode (2)

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten"/> zurück.
        /// </summary>
        /// <returns><see cref="PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten"/></returns>
        public override T Map()
        {
            // Map adds nothing of its own, so both entry points give the same freshly built
            // record.
            return this.MapLazy();
        }

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten"/> zurück.
        /// </summary>
        /// <returns><see cref="PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten"/></returns>
        public override T MapLazy()
        {
            // A new record is created on every call, so repeated calls never share or build on
            // earlier results.
            PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdaten = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();

            MergeModel wert = null;

            #region Geburtsdatum

            // Null entries are skipped, and the id must match exactly. For example, with ModelId
            // "A" only the id "A.Geburtsdatum" matches. SingleOrDefault throws if two models carry
            // the same id.
            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsdatum"))).SingleOrDefault();

            if (wert != null)
            {
                // The out flag tells whether the text could be turned into a date.
                geburtsdaten.Geburtsdatum = wert.ValueUse.ToNullableDateTime(out bool geburtsdatumKonvertiert);
                // GeburtsdatumSpecified follows the conversion result, so a value that cannot be
                // parsed stays marked as not set.
                geburtsdaten.GeburtsdatumSpecified = geburtsdatumKonvertiert;

                wert = null;
            }

            #endregion

            #region Geburtsname

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsname"))).SingleOrDefault();

            if (wert != null)
            {
                // Text fields have no Specified flag, so a matching model always overwrites the
                // name.
                geburtsdaten.Geburtsname = wert.ValueUse.IsNullOrWhiteSpaceToEmpty();

                wert = null;
            }

            #endregion

            #region Geburtsort

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsort"))).SingleOrDefault();

            if (wert != null)
            {
                geburtsdaten.Geburtsort = wert.ValueUse.IsNullOrWhiteSpaceToEmpty();

                wert = null;
            }

            #endregion

            #region Geburtsland

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsland"))).SingleOrDefault();

            if (wert != null)
            {
                // The country conversion is given the field name and the data provider. Its out
                // flag decides GeburtslandSpecified.
                geburtsdaten.Geburtsland = wert.ValueUse.ToLaenderkennzeichenSType("Geburtsland", this.PersonalXsdDataProvider, out bool geburtslandKonvertiert);
                geburtsdaten.GeburtslandSpecified = geburtslandKonvertiert;

                wert = null;
            }

            #endregion

            #region Geschlecht

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geschlecht"))).SingleOrDefault();

            if (wert != null)
            {
                // Unlike the other enum fields, the gender value is read through
                // GetEnumerationValue before it is turned into the enum.
                geburtsdaten.Geschlecht = this.GetEnumerationValue(wert).ToEnum<GeschlechtSType>(out bool geschlechtKonvertiert);
                geburtsdaten.GeschlechtSpecified = geschlechtKonvertiert;

                wert = null;
            }

            #endregion

            #region Geburtsnamenszusatz

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsnamenszusatz"))).SingleOrDefault();

            if (wert != null)
            {
                geburtsdaten.Geburtsnamenszusatz = wert.ValueUse.ToEnum<NamenszusatzSType>(out bool geburtsnamenszusatzKonvertiert);
                // The suffix is parsed straight from ValueUse. The Specified flag shows whether
                // the parse succeeded.
                geburtsdaten.GeburtsnamenszusatzSpecified = geburtsnamenszusatzKonvertiert;

                wert = null;
            }

            #endregion

            #region Geburtsvorsatzwort

            wert = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Geburtsvorsatzwort"))).SingleOrDefault();

            if (wert != null)
            {
                geburtsdaten.Geburtsvorsatzwort = wert.ValueUse.ToEnum<VorsatzwortSType>(out bool vorsatzwortKonvertiert);
                // The prefix word follows the same rule as the suffix: a value that does not
                // convert leaves the flag false.
                geburtsdaten.GeburtsvorsatzwortSpecified = vorsatzwortKonvertiert;

                wert = null;
            }

            #endregion

            // The record is built as the concrete birth-data type and then cast to T for the
            // caller.
            return (T)geburtsdaten;
        }

        #endregion
    }
}
