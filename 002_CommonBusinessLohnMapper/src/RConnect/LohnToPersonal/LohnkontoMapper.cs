/*
 * Builds one employee's payroll account. MapLazy fills the flat fields read directly from the
 * personal version, and Map then attaches the nested parts produced by thirteen child mappers. The
 * constructor creates every child mapper up front from the same client, personal record, version
 * and XSD data provider, so all of them read the same employee's data. Scalar values go through
 * conversion extensions whose out flags set the matching Specified properties. MapToArray wraps
 * the fully mapped account in a single-element array.
 */
using System.Collections.Generic;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class LohnkontoMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkonto
    {
        /// <summary>
        /// Child mappers are kept as fields, so each one is built once per LohnkontoMapper and
        /// reused by every Map call.
        /// </summary>
        private LohnkontoAdresseMapper<AdresseCType> _adresseMapper;
        private ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit> _arbeitszeitMapper;
        private LohnkontoBankverbindungMapper<BankverbindungCType> _bankverbindungMapper;
        private GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten> _geburtsdatenMapper;
        private NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName> _nameMapper;
        private SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung> _schwerbehinderungMapper;
        private SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten> _steuerdatenMapper;
        private StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>> _stundenlohnMapper;
        private KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung> _kostenrechnungMapper;
        private SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten> _svDatenMapper;
        private KindMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoKind>> _kinderMapper;
        private UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub> _urlaubMapper;
        private GehaltsmodellErfassungMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>> _gehaltsmodellErfassungMapper;

        internal LohnkontoMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _adresseMapper = new LohnkontoAdresseMapper<AdresseCType>(mandant, personal, personalVersion, personalXsdDataProvider);
            _bankverbindungMapper = new LohnkontoBankverbindungMapper<BankverbindungCType>(mandant, personal, personalVersion, personalXsdDataProvider);
            _geburtsdatenMapper = new GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            _nameMapper = new NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName>(mandant, personal, personalVersion, personalXsdDataProvider);
            _schwerbehinderungMapper = new SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung>(mandant, personal, personalVersion, personalXsdDataProvider);
            _steuerdatenMapper = new SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            _svDatenMapper = new SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten>(mandant, personal, personalVersion, personalXsdDataProvider);
            _kinderMapper = new KindMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoKind>>(mandant, personal, personalVersion, personalXsdDataProvider);
            _arbeitszeitMapper = new ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit>(mandant, personal, personalVersion, personalXsdDataProvider);
            _urlaubMapper = new UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub>(mandant, personal, personalVersion, personalXsdDataProvider);
            _stundenlohnMapper = new StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>>(mandant, personal, personalVersion, personalXsdDataProvider);
            _kostenrechnungMapper = new KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung>(mandant, personal, personalVersion, personalXsdDataProvider);
            _gehaltsmodellErfassungMapper = new GehaltsmodellErfassungMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>>(mandant, personal, personalVersion, PersonalXsdDataProvider);
        }

        public override T Map()
        {
            // MapLazy runs first so that the flat fields exist before the nested parts are
            // attached to the same object.
            var arbeitnehmer = (PersonalKundeMandantArbeitnehmerLohnkonto)MapLazy();

            arbeitnehmer.Name = _nameMapper.Map();
            arbeitnehmer.Geburtsdaten = _geburtsdatenMapper.Map();
            arbeitnehmer.Adresse = _adresseMapper.Map();
            arbeitnehmer.Bankverbindung = _bankverbindungMapper.Map();
            arbeitnehmer.SvDaten = _svDatenMapper.Map();
            // Kinder, Stundenlohn and Gehaltsdaten are array-valued, so their mappers are read
            // through MapToArray instead of Map.
            arbeitnehmer.Kinder = _kinderMapper.MapToArray();
            arbeitnehmer.Steuerdaten = _steuerdatenMapper.Map();
            arbeitnehmer.Arbeitszeit = _arbeitszeitMapper.Map();
            arbeitnehmer.Urlaub = _urlaubMapper.Map();
            arbeitnehmer.Schwerbehinderung = _schwerbehinderungMapper.Map();
            arbeitnehmer.Stundenlohn = _stundenlohnMapper.MapToArray();
            arbeitnehmer.Gehaltsdaten = _gehaltsmodellErfassungMapper.MapToArray();
            arbeitnehmer.Kostenrechnung = _kostenrechnungMapper.Map();

            return (T) arbeitnehmer;
        }

        public override T MapLazy()
        {
            var arbeitnehmer = new PersonalKundeMandantArbeitnehmerLohnkonto();

            bool isEintritt;
            // Entry and exit dates are optional. A value that ToNullableDateTime cannot convert
            // leaves the Specified flag false.
            arbeitnehmer.Eintritt = PersonalVersion.Daten("Eintritt").ToNullableDateTime(out isEintritt);
            arbeitnehmer.EintrittSpecified = isEintritt;

            bool isAustritt;
            arbeitnehmer.Austritt = PersonalVersion.Daten("Austritt").ToNullableDateTime(out isAustritt);
            arbeitnehmer.AustrittSpecified = isAustritt;

            // Contact fields are repeated entries read by position through the base Daten helper.
            // Positions 1 and 2 of TelefonNummer become the two phone numbers; only one fax entry
            // is read.
            arbeitnehmer.Telefonnummer1 = Daten("TelefonNummer", 1);
            arbeitnehmer.Telefonnummer2 = Daten("TelefonNummer", 2);
            arbeitnehmer.Telefaxnummer = Daten("FaxNummer", 1);
            arbeitnehmer.Mobil1 = Daten("MobiltelefonNummer", 1);
            arbeitnehmer.Mobil2 = Daten("MobiltelefonNummer", 2);
            arbeitnehmer.EMail1 = Daten("EmailAdresse", 1);
            arbeitnehmer.EMail2 = Daten("EmailAdresse", 2);

            bool staatsangeh;
            // Nationality uses the XmlEnum-attribute conversion, unlike the plain ToEnum calls
            // used for the other enums here.
            arbeitnehmer.Staatsangehoerigkeit = PersonalVersion.Daten("StaatsangehNr").ToEnumByXmlEnumAttribute<StaatsangehoerigkeitSType>(out staatsangeh);
            arbeitnehmer.StaatsangehoerigkeitSpecified = staatsangeh;

            bool familienstand;
            // Familienstand is a nullable boolean in the export type, so the stored value goes
            // through ToNullableBoolean.
            arbeitnehmer.Familienstand = PersonalVersion.Daten("Familienstand").ToNullableBoolean(out familienstand);
            arbeitnehmer.FamilienstandSpecified = familienstand;
            
            bool aufVon;
            arbeitnehmer.AufenthaltsgenehmigungVon = PersonalVersion.Daten("AufenthaltVon").ToNullableDateTime(out aufVon);
            arbeitnehmer.AufenthaltsgenehmigungVonSpecified = aufVon;

            bool aufBis;
            arbeitnehmer.AufenthaltsgenehmigungBis = PersonalVersion.Daten("AufenthaltBis").ToNullableDateTime(out aufBis);
            arbeitnehmer.AufenthaltsgenehmigungBisSpecified = aufBis;

            bool arbVon;
            arbeitnehmer.ArbeitserlaubnisVon = PersonalVersion.Daten("ArbErlaubnVon").ToNullableDateTime(out arbVon);
            arbeitnehmer.ArbeitserlaubnisVonSpecified = arbVon;

            bool arbBis;
            arbeitnehmer.ArbeitserlaubnisBis = PersonalVersion.Daten("ArbErlaubnBis").ToNullableDateTime(out arbBis);
            arbeitnehmer.ArbeitserlaubnisBisSpecified = arbBis;

            bool immaVon;
            arbeitnehmer.ImmatrikulationVon = PersonalVersion.Daten("ImmatrikuliertVon").ToNullableDateTime(out immaVon);
            arbeitnehmer.ImmatrikulationVonSpecified = immaVon;

            bool immaBis;
            arbeitnehmer.ImmatrikulationBis = PersonalVersion.Daten("ImmatrikuliertBis").ToNullableDateTime(out immaBis);
            arbeitnehmer.ImmatrikulationBisSpecified = immaBis;

            bool hauptbeschaeftigung;
            // The secondary-employment flag becomes a three-way code: no value gives Item, false
            // gives Item1 and true gives Item2. For example, a stored value that converts to false
            // yields Item1. The conversion's out flag, not the branch taken, decides
            // HauptbeschaeftigungSpecified, so Item is emitted only if the conversion still
            // reported success.
            var isNebenbeschäftigung = PersonalVersion.Daten("Nebenbeschaeftigung").ToNullableBoolean(out hauptbeschaeftigung);
            if (!isNebenbeschäftigung.HasValue)
            {
                arbeitnehmer.Hauptbeschaeftigung = HauptbeschaeftigungSType.Item;
            }
            else if (!isNebenbeschäftigung.Value)
            {
                arbeitnehmer.Hauptbeschaeftigung = HauptbeschaeftigungSType.Item1;
            }
            else
            {
                arbeitnehmer.Hauptbeschaeftigung = HauptbeschaeftigungSType.Item2;
            }           
            arbeitnehmer.HauptbeschaeftigungSpecified = hauptbeschaeftigung;

            bool auszahlungsart;
            // Reads the same ZahlungsartPZ field that LohnkontoBankverbindungMapper uses to decide
            // whether bank details are filled. The payout type and the bank connection therefore
            // come from one stored value.
            arbeitnehmer.Auszahlungsart = PersonalVersion.Daten("ZahlungsartPZ").ToEnum<AuszahlungsartSType>(out auszahlungsart);
            arbeitnehmer.AuszahlungsartSpecified = auszahlungsart;

            bool isBefreiung;
            // The flag from BefreiungRV2013 is optional, and its Specified property follows the
            // boolean conversion.
            arbeitnehmer.hasRVBefreiungsbescheinigung = PersonalVersion.Daten("BefreiungRV2013").ToNullableBoolean(out isBefreiung);
            arbeitnehmer.hasRVBefreiungsbescheinigungSpecified = isBefreiung;

            // Business site number and name are copied as raw strings without conversion, so empty
            // values pass through unchanged.
            arbeitnehmer.BetriebBetriebsnummer = PersonalVersion.Daten("AbwBetriebsstaette");
            arbeitnehmer.BetriebBezeichnung = PersonalVersion.Daten("AbwBetriebsstaetteBez");

            
            bool isVerguetungsModell;
            arbeitnehmer.Verguetungsmodell = PersonalVersion.Daten("VergModell").ToEnum<VerguetungsmodellSType>(out isVerguetungsModell);
            arbeitnehmer.VerguetungsmodellSpecified = isVerguetungsModell;


            // Gehaltsmodell is not a stored field. It is a query-string fragment derived from
            // IsKVPrivatVersichert and is always one of the two literals, for example the "=true"
            // form when that call returns true.
            arbeitnehmer.Gehaltsmodell = PersonalVersion.IsKVPrivatVersichert() ? "&privateHealthInsurance=true" : "&privateHealthInsurance=false";


            return (T) arbeitnehmer;
        }

        /// <summary>
        /// Always returns exactly one element: the fully mapped account, not the lazy one.
        /// </summary>
        internal PersonalKundeMandantArbeitnehmerLohnkonto[] MapToArray()
        {
            var arbeitnehmerliste = new List<PersonalKundeMandantArbeitnehmerLohnkonto>
                                        {
                                            (PersonalKundeMandantArbeitnehmerLohnkonto)Map()
                                        };

            return arbeitnehmerliste.ToArray();
        }
    }
}
