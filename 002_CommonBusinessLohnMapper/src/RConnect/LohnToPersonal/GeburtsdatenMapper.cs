/*
 * Builds the birth-data part of a payroll account from the personal version's stored field values.
 * Each typed value is converted by an extension method whose out flag becomes the matching
 * Specified property, so a value that does not convert is left out under the XmlSerializer
 * Specified convention instead of being sent as a default. Map only returns MapLazy, because this
 * element has no nested parts.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class GeburtsdatenMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten
    {
        internal GeburtsdatenMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var geburtsdaten = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten();

            geburtsdaten.Geburtsname = PersonalVersion.Daten("GebName");

            bool gebdatum;
            var geburtsdatum = PersonalVersion.Daten("GebDatum");
            // A birth date that passes IsValidDate and starts with "0.0." marks the date as
            // unknown. Both unknown flags are set only here; otherwise they keep their defaults.
            if (geburtsdatum.IsValidDate() && geburtsdatum.StartsWith("0.0."))
            {
                geburtsdaten.GeburtsdatumUnbekannt = true;
                geburtsdaten.GeburtsdatumUnbekanntSpecified = true;
            }
            // The date is converted even when it was flagged unknown. Whether it is emitted
            // depends only on the out flag of ToGeburtsdatum.
            geburtsdaten.Geburtsdatum = geburtsdatum.ToGeburtsdatum(out gebdatum);            
            geburtsdaten.GeburtsdatumSpecified = gebdatum;

            bool geschlecht;
            geburtsdaten.Geschlecht = PersonalVersion.Daten("Geschlecht").ToEnum<GeschlechtSType>(out geschlecht);
            geburtsdaten.GeschlechtSpecified = geschlecht;

            geburtsdaten.Geburtsort = PersonalVersion.Daten("GebOrt");

            bool gebland;
            // The country key is resolved through the XSD data provider, with "Geburtsland" passed
            // along. The out flag decides GeburtslandSpecified.
            geburtsdaten.Geburtsland = PersonalVersion.Daten("GebLand").ToLaenderkennzeichenSTypeFromLaenderschluessel("Geburtsland", PersonalXsdDataProvider, out gebland);

            geburtsdaten.GeburtslandSpecified = gebland;

            bool namenszusatz;
            geburtsdaten.Geburtsnamenszusatz = PersonalVersion.Daten("GebZusatz").ToEnum<NamenszusatzSType>(out namenszusatz);
            geburtsdaten.GeburtsnamenszusatzSpecified = namenszusatz;

            bool vorsatzwort;
            geburtsdaten.Geburtsvorsatzwort = PersonalVersion.Daten("GebVorsatz").ToEnum<VorsatzwortSType>(out vorsatzwort);
            geburtsdaten.GeburtsvorsatzwortSpecified = vorsatzwort;

            return (T) geburtsdaten;
        }
    }
}
