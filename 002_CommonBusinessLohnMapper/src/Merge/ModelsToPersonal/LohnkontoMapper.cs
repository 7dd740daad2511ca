/*
 * Builds one Lohnkonto object for an employee from a flat list of merge models, each found by an
 * id of the form "<ModelId>.<Field>". MapLazy fills only the scalar fields. For each one it looks
 * up the key in Models and converts that model's ValueUse, or the enumeration value from the base
 * class, into the property and its Specified flag. Map calls MapLazy first, then fills the nested
 * parts (address, working time, bank details, tax, social-insurance data and others) from child
 * mappers built once in the constructor, all reading the same models list. MapToArray wraps a
 * single Map result for parents that expect an array.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class LohnkontoMapper<T>
        : ModelsToPersonalMapper<T>
        where T : PersonalKundeMandantArbeitnehmerLohnkonto
    {
        /// <summary>
        /// Child mappers for the nested Lohnkonto parts; each is built once in the constructor and
        /// is called only from Map, so MapLazy never touches them.
        /// </summary>
        private AdresseMapper<AdresseCType> _adresseMapper;
        private ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit> _arbeitszeitMapper;
        private BankverbindungMapper<BankverbindungCType> _bankverbindungMapper;
        /// <summary>
        /// Copied into Betreffbeginn by MapLazy; it may be null, and the field is still marked as
        /// specified.
        /// </summary>
        private DateTime? _betreffBeginn;
        private GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten> _geburtsdatenMapper;
        private NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName> _nameMapper;
        private SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung> _schwerbehinderungMapper;
        private SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten> _steuerdatenMapper;
        /// <summary>
        /// Typed over a sequence rather than a single object, which is why Map calls MapToArray on
        /// this child instead of Map.
        /// </summary>
        private StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>> _stundenlohnMapper;
        private KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung> _kostenrechnungMapper;
        private SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten> _svDatenMapper;
        private UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub> _urlaubMapper;

        /// <summary>
        /// Every child mapper receives the same models sequence and provider, and the base class's
        /// ModelId property rather than the modelId parameter directly, so their keys are built
        /// from the same id as this mapper's.
        /// </summary>
        internal LohnkontoMapper(DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        {
            _betreffBeginn = betreffBeginn;
            _adresseMapper = new AdresseMapper<AdresseCType>(ModelId, models, personalXsdDataProvider);
            _arbeitszeitMapper = new ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit>(ModelId, models, personalXsdDataProvider);
            _bankverbindungMapper = new BankverbindungMapper<BankverbindungCType>(ModelId, models, personalXsdDataProvider);
            _geburtsdatenMapper = new GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten>(ModelId, models, personalXsdDataProvider);
            _nameMapper = new NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName>(ModelId, models, personalXsdDataProvider);
            _schwerbehinderungMapper = new SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung>(ModelId, models, personalXsdDataProvider);
            _steuerdatenMapper = new SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(ModelId, models, personalXsdDataProvider);
            _svDatenMapper = new SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten>(ModelId, models, personalXsdDataProvider);
            _urlaubMapper = new UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub>(ModelId, models, personalXsdDataProvider);
            _stundenlohnMapper = new StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>>(ModelId, models, personalXsdDataProvider);
            _kostenrechnungMapper = new KostenrechnungMapper<PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung>(ModelId, models, personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Lohnkonto";

        /// <summary>
        /// Full mapping: MapLazy must run first because it creates the object the nested parts are
        /// written into. After that, the order of the assignments does not matter, since each one
        /// sets a different property.
        /// </summary>
        public override T Map()
        {
            // The cast to the concrete Lohnkonto type lets the nested properties be assigned; the
            // type constraint on T guarantees it succeeds.
            var result = (PersonalKundeMandantArbeitnehmerLohnkonto)MapLazy();

            result.Adresse = _adresseMapper.Map();
            result.Arbeitszeit = _arbeitszeitMapper.Map();
            result.Bankverbindung = _bankverbindungMapper.Map();
            result.Geburtsdaten = _geburtsdatenMapper.Map();
            result.Name = _nameMapper.Map();
            result.Schwerbehinderung = _schwerbehinderungMapper.Map();
            result.SvDaten = _svDatenMapper.Map();
            result.Steuerdaten = _steuerdatenMapper.Map();
            result.Urlaub = _urlaubMapper.Map();
            // Stundenlohn is filled from the child's MapToArray, unlike the other parts, because
            // that child is typed over a sequence.
            result.Stundenlohn = _stundenlohnMapper.MapToArray();
            result.Kostenrechnung = _kostenrechnungMapper.Map();

            return (T)result;
        }

        /// <summary>
        /// Each field follows the same pattern: find the single model whose Id equals ModelId + "."
        /// + field name, skip the field when none exists, otherwise convert and set it. With
        /// ModelId "LK", the Eintritt lookup matches only the id "LK.Eintritt". Null entries in
        /// Models are passed over by the p != null test. SingleOrDefault throws
        /// InvalidOperationException if two models share the same id.
        /// </summary>
        public override T MapLazy()
        {
            // A new object on every call, so results from repeated calls never share state.
            var result = new PersonalKundeMandantArbeitnehmerLohnkonto();
            var mergeModel = null as MergeModel;

            // Betreffbeginn is the only field set without a model lookup, and its Specified flag
            // is forced to true even when _betreffBeginn is null.
            result.Betreffbeginn = _betreffBeginn;
            result.BetreffbeginnSpecified = true;

            #region "Familienstand (Lebenspartnerschaft)"

            // Familienstand is read as a nullable boolean, not as an enumeration.
            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Familienstand"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool familienstandSpecified;

                // For boolean and date fields, the Specified flag comes from the converter's out
                // parameter instead of being set to true. Whether the property counts as present
                // therefore depends on ToNullableBoolean or ToNullableDateTime. A missing model
                // leaves both the value and the flag at their defaults.
                result.Familienstand = mergeModel.ValueUse.ToNullableBoolean(out familienstandSpecified);
                result.FamilienstandSpecified = familienstandSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Eintritt"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Eintritt"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool eintrittSpecified;

                result.Eintritt = mergeModel.ValueUse.ToNullableDateTime(out eintrittSpecified);
                result.EintrittSpecified = eintrittSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Austritt"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Austritt"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool austrittSpecified;

                result.Austritt = mergeModel.ValueUse.ToNullableDateTime(out austrittSpecified);
                result.AustrittSpecified = austrittSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Staatsangehoerigkeit"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Staatsangehoerigkeit"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool staatsangehoerigkeitSpecified;

                // Enumerations take their text from the base class's GetEnumerationValue rather
                // than from ValueUse. Staatsangehoerigkeit alone is converted with
                // ToEnumByXmlEnumAttribute; the other enumerations use ToEnum, so the two kinds of
                // field go through different conversion helpers.
                result.Staatsangehoerigkeit = GetEnumerationValue(mergeModel).ToEnumByXmlEnumAttribute<StaatsangehoerigkeitSType>(out staatsangehoerigkeitSpecified);
                result.StaatsangehoerigkeitSpecified = staatsangehoerigkeitSpecified;

                mergeModel = null;
            }

            #endregion

            #region "AufenthaltsgenehmigungVon"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "AufenthaltsgenehmigungVon"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool aufenthaltsgenehmigungVonSpecified;

                // The Von/Bis pairs are mapped independently of each other; nothing here compares
                // a start date with its end date.
                result.AufenthaltsgenehmigungVon = mergeModel.ValueUse.ToNullableDateTime(out aufenthaltsgenehmigungVonSpecified);
                result.AufenthaltsgenehmigungVonSpecified = aufenthaltsgenehmigungVonSpecified;

                mergeModel = null;
            }

            #endregion

            #region "AufenthaltsgenehmigungBis"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "AufenthaltsgenehmigungBis"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool aufenthaltsgenehmigungBisSpecified;

                result.AufenthaltsgenehmigungBis = mergeModel.ValueUse.ToNullableDateTime(out aufenthaltsgenehmigungBisSpecified);
                result.AufenthaltsgenehmigungBisSpecified = aufenthaltsgenehmigungBisSpecified;

                mergeModel = null;
            }

            #endregion

            #region "ArbeitserlaubnisVon"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "ArbeitserlaubnisVon"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool arbeitserlaubnisVonSpecified;

                result.ArbeitserlaubnisVon = mergeModel.ValueUse.ToNullableDateTime(out arbeitserlaubnisVonSpecified);
                result.ArbeitserlaubnisVonSpecified = arbeitserlaubnisVonSpecified;

                mergeModel = null;
            }

            #endregion

            #region "ArbeitserlaubnisBis"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "ArbeitserlaubnisBis"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool arbeitserlaubnisBisSpecified;

                result.ArbeitserlaubnisBis = mergeModel.ValueUse.ToNullableDateTime(out arbeitserlaubnisBisSpecified);
                result.ArbeitserlaubnisBisSpecified = arbeitserlaubnisBisSpecified;

                mergeModel = null;
            }

            #endregion

            #region "ImmatrikulationVon"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "ImmatrikulationVon"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool immatrikulationVonSpecified;

                result.ImmatrikulationVon = mergeModel.ValueUse.ToNullableDateTime(out immatrikulationVonSpecified);
                result.ImmatrikulationVonSpecified = immatrikulationVonSpecified;

                mergeModel = null;
            }

            #endregion

            #region "ImmatrikulationBis"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "ImmatrikulationBis"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool immatrikulationBisSpecified;

                result.ImmatrikulationBis = mergeModel.ValueUse.ToNullableDateTime(out immatrikulationBisSpecified);
                result.ImmatrikulationBisSpecified = immatrikulationBisSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Telefonnummer1"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Telefonnummer1"))).SingleOrDefault();

            if (mergeModel != null)
            {
                // String fields have no Specified flag. When no model matches they stay null;
                // otherwise they take the result of IsNullOrWhiteSpaceToEmpty on ValueUse.
                result.Telefonnummer1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "Telefonnummer2"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Telefonnummer2"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.Telefonnummer2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "Telefaxnummer"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Telefaxnummer"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.Telefaxnummer = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "Mobil1"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Mobil1"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.Mobil1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "Mobil2"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Mobil2"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.Mobil2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "EMail1"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "EMail1"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.EMail1 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "EMail2"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "EMail2"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.EMail2 = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();
                mergeModel = null;
            }

            #endregion

            #region "Hauptbeschaeftigung"

            // String.Format here is the same method as the string.Format used by the other
            // lookups, so the key is built identically.
            mergeModel = Models.Where(p => p != null && p.Id.Equals(String.Format("{0}.{1}", ModelId, "Hauptbeschaeftigung"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool hauptbeschaeftigungSpecified;

                result.Hauptbeschaeftigung = GetEnumerationValue(mergeModel).ToEnum<HauptbeschaeftigungSType>(out hauptbeschaeftigungSpecified);
                result.HauptbeschaeftigungSpecified = hauptbeschaeftigungSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Auszahlungsart"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Auszahlungsart"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool auszahlungsartSpecified;

                result.Auszahlungsart = GetEnumerationValue(mergeModel).ToEnum<AuszahlungsartSType>(out auszahlungsartSpecified);
                result.AuszahlungsartSpecified = auszahlungsartSpecified;

                mergeModel = null;
            }

            #endregion

            #region "hasRVBefreiungsbescheinigung"

            // string.Equals compares ordinally and case-sensitively, so the model id must use the
            // lower-case "hasRVBefreiungsbescheinigung" exactly as written here.
            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "hasRVBefreiungsbescheinigung"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool hasRVBefreiungsbescheinigungSpecified;

                result.hasRVBefreiungsbescheinigung = mergeModel.ValueUse.ToNullableBoolean(out hasRVBefreiungsbescheinigungSpecified);
                result.hasRVBefreiungsbescheinigungSpecified = hasRVBefreiungsbescheinigungSpecified;

                mergeModel = null;
            }

            #endregion

            #region "Betriebsnummer der Agentur für Arbeit"

            // The lookup key is "BetriebBetriebsnummer", not the region title; changing the title
            // has no effect, but changing the key changes which model matches.
            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "BetriebBetriebsnummer"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.BetriebBetriebsnummer = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();

                mergeModel = null;
            }

            #endregion

            #region "Betriebsnummerbezeichnung"

            // As above, the key "BetriebBezeichnung" is what must match the model id, not the
            // region title.
            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "BetriebBezeichnung"))).SingleOrDefault();

            if (mergeModel != null)
            {
                result.BetriebBezeichnung = mergeModel.ValueUse.IsNullOrWhiteSpaceToEmpty();

                mergeModel = null;
            }

            #endregion

            #region "Verguetungsmodell"

            mergeModel = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, "Verguetungsmodell"))).SingleOrDefault();

            if (mergeModel != null)
            {
                bool VerguetungsmodellSpecified;

                result.Verguetungsmodell = GetEnumerationValue(mergeModel).ToEnum<VerguetungsmodellSType>(out VerguetungsmodellSpecified);
                result.VerguetungsmodellSpecified = VerguetungsmodellSpecified;

                mergeModel = null;
            }

            #endregion

            // MapLazy always creates the exact Lohnkonto type, so this cast back to T succeeds
            // only when T is that type; a derived T would throw InvalidCastException here.
            return (T)result;
        }

        /// <summary>
        /// Each call runs Map again and returns a new one-element array, so callers get fresh
        /// objects and every child mapper runs again.
        /// </summary>
        internal PersonalKundeMandantArbeitnehmerLohnkonto[] MapToArray()
        {
            return new List<PersonalKundeMandantArbeitnehmerLohnkonto>
            {
                { (PersonalKundeMandantArbeitnehmerLohnkonto)Map() }
            }.ToArray();
        }
    }
}
