/*
 * Maps the employee's social-insurance data: the top-level fields come from the personnel version,
 * and six sub-objects come from dedicated child mappers. The constructor builds all six children
 * with the same client, employee, version and data provider, so they all read the same version.
 * MapLazy fills only the top-level fields. Map calls MapLazy and then puts in the health, care,
 * pension and unemployment insurance, health fund and pension fund parts. Each optional enum is
 * converted with an out flag that feeds its *Specified property.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    using Addison.Framework.Base;

    class SvDatenMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDaten
    {
        /// <summary>
        /// These child mappers are created once per instance and reused on every call to Map.
        /// </summary>
        private ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung> _arbeitslosenversicherungMapper;
        private SvDatenKrankenkasseMapper<KasseCType> _krankenkasseMapper;
        private KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung> _krankenversicherungMapper;
        private PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung> _pflegeversicherungMapper;
        private RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung> _rentenversicherungMapper;
        private SvDatenVersorgungswerkMapper<KasseCType> _versorgungswerkMapper;

        internal SvDatenMapper(global::RConnect.Definitions.IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, Common.Business.Lohn.Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
          : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            // Each child gets exactly the constructor arguments of this mapper.
            this._krankenversicherungMapper = new KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._pflegeversicherungMapper = new PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._rentenversicherungMapper = new RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._krankenkasseMapper = new SvDatenKrankenkasseMapper<KasseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
            this._versorgungswerkMapper = new SvDatenVersorgungswerkMapper<KasseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        public override T Map()
        {
            // Each sub-object is set from the Map result of its child. A result from MapLazy alone
            // leaves all six empty.
            var svDaten = (PersonalKundeMandantArbeitnehmerLohnkontoSvDaten)this.MapLazy();
            svDaten.Krankenversicherung = this._krankenversicherungMapper.Map();
            svDaten.Pflegeversicherung = this._pflegeversicherungMapper.Map();
            svDaten.Rentenversicherung = this._rentenversicherungMapper.Map();
            svDaten.Arbeitslosenversicherung = this._arbeitslosenversicherungMapper.Map();
            svDaten.Krankenkasse = this._krankenkasseMapper.Map();
            svDaten.Versorgungswerk = this._versorgungswerkMapper.Map();

            return (T)svDaten;
        }

        /// <summary>
        /// The flags must be assigned before they are read. C# runs initializer members in order,
        /// so each conversion's out value is set before the *Specified line that follows it.
        /// </summary>
        public override T MapLazy()
        {
            bool isStatuskennzeichenSpecified;
            bool isPersonengruppeSpecified;
            bool isSchulabschlussSpecified;
            bool isBerufsausbildungSpecified;
            bool isArbeitnehmerueberlassungSpecified;
            bool isVertragsformSpecified;
            return (T)new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten
            {
                // The insurance number and the two activity texts are copied as strings. The other
                // fields are converted to enums: the status code by XML enum name, and the rest
                // with ToEnum.
                SvNummer = this.PersonalVersion.Daten("RVVersnr"),
                Statuskennzeichen = this.PersonalVersion.Daten("StatusKZAnmeld").ToEnumByXmlEnumAttribute<StatuskennzeichenSType>(out isStatuskennzeichenSpecified),
                StatuskennzeichenSpecified = isStatuskennzeichenSpecified,
                Personengruppe = this.PersonalVersion.Daten("Personengruppe").ToEnum<PersonengruppeSType>(out isPersonengruppeSpecified),
                PersonengruppeSpecified = isPersonengruppeSpecified,
                Taetigkeit = this.PersonalVersion.Daten("TaetigkSchlNeuTaetigkeit"),
                TaetigkeitBezeichnung = this.PersonalVersion.Daten("TaetigkSchlNeuBezeichnung"),
                Schulabschluss = this.PersonalVersion.Daten("TaetigkSchlNeuSchule").ToEnum<SchulabschlussSType>(out isSchulabschlussSpecified),
                SchulabschlussSpecified = isSchulabschlussSpecified,
                Berufsausbildung = this.PersonalVersion.Daten("TaetigkSchlNeuAusbildung").ToEnum<BerufsausbildungSType>(out isBerufsausbildungSpecified),
                BerufsausbildungSpecified = isBerufsausbildungSpecified,
                Arbeitnehmerueberlassung = this.PersonalVersion.Daten("TaetigkSchlNeuUeberlassung").ToEnum<ArbeitnehmerueberlassungSType>(out isArbeitnehmerueberlassungSpecified),
                ArbeitnehmerueberlassungSpecified = isArbeitnehmerueberlassungSpecified,
                Vertragsform = this.PersonalVersion.Daten("TaetigkSchlNeuVertrag").ToEnum<VertragsformSType>(out isVertragsformSpecified),
                VertragsformSpecified = isVertragsformSpecified
            };
        }
    }
}
