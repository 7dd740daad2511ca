/*
 * Turns one employee wage account, given as an external and an internal version, into a flat list
 * of MergeModel entries that put each field's external value next to its internal value. The
 * constructor replaces a missing version with an empty object and builds one sub-mapper for each
 * nested section, plus one child mapper for each external child, matched to an internal child by
 * Id. MapLazy emits entries for the account's own scalar fields only, each keyed as ModelId plus
 * the property name and carrying a group constant, a label and the simple type looked up through
 * the XSD data provider. Map returns those entries followed by the output of every sub-mapper in a
 * fixed order. Only the two top-level versions are replaced when null, so sub-mappers can receive
 * null sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Extension;
    using Common.Business.Lohn.Data.Provider.Contract;

    /// <summary>
    /// Composite mapper for one wage account: every sub-mapper it creates shares this instance's
    /// ModelId and data provider, and Map concatenates their results behind its own.
    /// </summary>
    internal class LohnkontoMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        #region Properties

        /// <summary>
        /// Each section mapper below is assigned once in the constructor from the matching extern
        /// and intern sections and is afterwards only read, by Map.
        /// </summary>
        private LohnkontoAdresseMapper<IEnumerable<MergeModel>> _adresseMapper;
        private ArbeitszeitMapper<IEnumerable<MergeModel>> _arbeitszeitMapper;
        private LohnkontoBankverbindungMapper<IEnumerable<MergeModel>> _bankverbindungMapper;
        /// <summary>
        /// External version of the account; after the constructor it is never null, because a null
        /// argument is replaced by an empty instance.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkonto _extern;
        private GeburtsdatenMapper<IEnumerable<MergeModel>> _geburtsdatenMapper;
        /// <summary>
        /// Internal version of the account, with the same never-null rule as _extern.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkonto _intern;
        private NameMapper<IEnumerable<MergeModel>> _nameMapper;
        private SchwerbehinderungMapper<IEnumerable<MergeModel>> _schwerbehinderungMapper;
        private SteuerdatenMapper<IEnumerable<MergeModel>> _steuerdatenMapper;
        private SvDatenMapper<IEnumerable<MergeModel>> _svDatenMapper;

        /// <summary>
        /// One mapper per external child, in the order of _extern.Kinder; it stays empty when the
        /// external account has no children, even if the internal one has some.
        /// </summary>
        private List<KindMapper<IEnumerable<MergeModel>>> _kindMapper;
        private UrlaubMapper<IEnumerable<MergeModel>> _urlaubMapper;

        private MonatslohnMapper<IEnumerable<MergeModel>> _monatslohnMapper;
        private StundenlohnMapper<IEnumerable<MergeModel>> _stundenlohnMapper;
        private GehaltsmodellErfassungMapper<IEnumerable<MergeModel>> _gehaltsmodellErfassungMapper;
        private KostenrechnungMapper<IEnumerable<MergeModel>> _kostenrechnungMapper;

        #endregion

        /// <summary>
        /// Either version may be null. A null one becomes an empty account so that every property
        /// access below and in MapLazy can dereference _extern and _intern without checks. Its
        /// sections then reach the sub-mappers as whatever an empty account holds.
        /// </summary>
        internal LohnkontoMapper(string modelId, PersonalKundeMandantArbeitnehmerLohnkonto lohnkontoExtern, PersonalKundeMandantArbeitnehmerLohnkonto lohnkontoIntern, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = lohnkontoExtern;
            _intern = lohnkontoIntern;

            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkonto();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkonto();
            }

            // Each section mapper gets the same-named section from both versions unchanged; a
            // section missing in one version is passed on as it is, so handling a null section is
            // left to that mapper.
            _adresseMapper = new LohnkontoAdresseMapper<IEnumerable<MergeModel>>(ModelId, _extern.Adresse, _intern.Adresse, personalXsdDataProvider);
            _arbeitszeitMapper = new ArbeitszeitMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitszeit, _intern.Arbeitszeit, personalXsdDataProvider);
            _bankverbindungMapper = new LohnkontoBankverbindungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Bankverbindung, _intern.Bankverbindung, personalXsdDataProvider);
            _geburtsdatenMapper = new GeburtsdatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.Geburtsdaten, _intern.Geburtsdaten, personalXsdDataProvider);
            _nameMapper = new NameMapper<IEnumerable<MergeModel>>(ModelId, _extern.Name, _intern.Name, personalXsdDataProvider);
            _schwerbehinderungMapper = new SchwerbehinderungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Schwerbehinderung, _intern.Schwerbehinderung, personalXsdDataProvider);
            _steuerdatenMapper = new SteuerdatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.Steuerdaten, _intern.Steuerdaten, personalXsdDataProvider);
            _svDatenMapper = new SvDatenMapper<IEnumerable<MergeModel>>(ModelId, _extern.SvDaten, _intern.SvDaten, personalXsdDataProvider);
            // The list is created even when there are no children, so Map can always iterate it.
            _kindMapper = new List<KindMapper<IEnumerable<MergeModel>>>();
            // Children are numbered from 1 in external order and the number is passed to each
            // KindMapper; for example, external children with Ids 7 and 3 get numbers 1 and 2.
            var kindNr = 1;
            // Only external children drive this loop, so an internal child whose Id matches no
            // external child produces no mapper and no entries.
            if (_extern.Kinder != null)
            {
                foreach (var kindExtern in _extern.Kinder)
                {
                    // Reset for every external child, so a match from an earlier child cannot
                    // carry over.
                    PersonalKundeMandantArbeitnehmerLohnkontoKind kindIntern = null;
                    if (_intern.Kinder != null)
                    {
                        // Linear search for the internal child with the same Id. The first match
                        // wins if Ids repeat, and no match leaves kindIntern null. For example,
                        // with internal Ids [3], child 7 is paired with null and child 3 with the
                        // internal child 3.
                        foreach (var item in _intern.Kinder)
                        {
                            if (item.Id == kindExtern.Id)
                            {
                                kindIntern = item;
                                break;
                            }
                        }
                    }
                    _kindMapper.Add(new KindMapper<IEnumerable<MergeModel>>(ModelId, kindExtern, kindIntern, personalXsdDataProvider, kindNr));
                    // Incremented after every external child, matched or not, so numbers follow
                    // external positions without gaps.
                    kindNr++;
                }
            }
            // The remaining sections follow the same pattern as above and are created after the
            // children only because of their order in this constructor; Map fixes their output
            // order separately.
            _urlaubMapper = new UrlaubMapper<IEnumerable<MergeModel>>(ModelId, _extern.Urlaub, _intern.Urlaub, personalXsdDataProvider);
            _monatslohnMapper = new MonatslohnMapper<IEnumerable<MergeModel>>(ModelId, _extern.Monatslohn, _intern.Monatslohn, personalXsdDataProvider);
            _stundenlohnMapper = new StundenlohnMapper<IEnumerable<MergeModel>>(ModelId, _extern.Stundenlohn, _intern.Stundenlohn, personalXsdDataProvider);
            _gehaltsmodellErfassungMapper = new GehaltsmodellErfassungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Gehaltsdaten, _intern.Gehaltsdaten, personalXsdDataProvider);
            _kostenrechnungMapper = new KostenrechnungMapper<IEnumerable<MergeModel>>(ModelId, _extern.Kostenrechnung, _intern.Kostenrechnung, personalXsdDataProvider);
        }

        /// <summary>
        /// Fixed property name this mapper reports to its base class for the wage account level.
        /// </summary>
        protected override string PersonalPropertyName
        {
            get
            {
                return "Lohnkonto";
            }
        }

        /// <summary>
        /// Builds the full list: the account's own fields from MapLazy first, then each section
        /// mapper's entries appended in the order below, with all children placed between SvDaten
        /// and Urlaub. Reordering these calls reorders the output. ToList copies MapLazy's result
        /// into a new list, so AddRange does not modify the list MapLazy returned.
        /// </summary>
        public override T Map()
        {
            List<MergeModel> mergeModel = MapLazy().ToList();

            mergeModel.AddRange(_adresseMapper.Map());
            mergeModel.AddRange(_arbeitszeitMapper.Map());
            mergeModel.AddRange(_bankverbindungMapper.Map());
            mergeModel.AddRange(_geburtsdatenMapper.Map());
            mergeModel.AddRange(_nameMapper.Map());
            mergeModel.AddRange(_schwerbehinderungMapper.Map());
            mergeModel.AddRange(_steuerdatenMapper.Map());
            mergeModel.AddRange(_svDatenMapper.Map());

            // Children are appended in the order of _kindMapper, which is the external order; with
            // no external children nothing is added here.
            foreach (var kindMapper in _kindMapper)
            {
                mergeModel.AddRange(kindMapper.Map());
            }

            mergeModel.AddRange(_urlaubMapper.Map());
            mergeModel.AddRange(_monatslohnMapper.Map());
            mergeModel.AddRange(_stundenlohnMapper.Map());
            mergeModel.AddRange(_gehaltsmodellErfassungMapper.Map());
            mergeModel.AddRange(_kostenrechnungMapper.Map());

            // AsEnumerable hands back the same list object, so this cast succeeds only when T is a
            // type that List<MergeModel> is assignable to, such as IEnumerable<MergeModel> itself.
            return (T)mergeModel.AsEnumerable();
        }

        /// <summary>
        /// Emits only the account's own scalar fields, without descending into any section, in a
        /// fixed order that also fixes their position at the start of Map's output. Each entry
        /// carries, after its descriptive arguments, the external value, then the internal value,
        /// and last the simple type found by the data provider for the element name.
        /// </summary>
        public override T MapLazy()
        {
            List<MergeModel> result = new List<MergeModel>();

            // Value-type fields such as this bool go through ToObject together with their matching
            // Specified flag, separately for each version. String fields further down are passed
            // as they are, without a flag.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Familienstand", 
                    "Familienstand", 
                    "Familienstand", 
                    typeof(bool),
                    Constants.Groups.GroupIdPers1,
                    "Verheiratet",
                    _extern.Familienstand.ToObject(_extern.FamilienstandSpecified),
                    _intern.Familienstand.ToObject(_intern.FamilienstandSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Familienstand")));

            // Eintritt and Austritt are mapped as two independent DateTime entries; nothing here
            // compares them.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Eintritt", 
                    "Eintritt", 
                    "Eintritt", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Eintrittsdatum",
                    _extern.Eintritt.ToObject(_extern.EintrittSpecified),
                    _intern.Eintritt.ToObject(_intern.EintrittSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Eintritt")));

            result.Add(
                new MergeModel(
                    $"{ModelId}.Austritt", 
                    "Austritt", 
                    "Austritt", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Austrittsdatum",
                    _extern.Austritt.ToObject(_extern.AustrittSpecified),
                    _intern.Austritt.ToObject(_intern.AustrittSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Austritt")));

            // Enumeration fields go through ToValue with their Specified flag and then through
            // GetEnumerationText under the element name, so the entry holds the result of that
            // lookup rather than the raw enum value. This entry alone uses GroupIdSoz1, while the
            // date fields around it use GroupIdPers1.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Staatsangehoerigkeit", 
                    "Staatsangehoerigkeit", 
                    "StaatsangehNr", 
                    typeof(StaatsangehoerigkeitSType), 
                    Constants.Groups.GroupIdSoz1,
                    "Staatsangehörigkeit",
                    GetEnumerationText("Staatsangehoerigkeit", _extern.Staatsangehoerigkeit.ToValue(_extern.StaatsangehoerigkeitSpecified)), 
                    GetEnumerationText("Staatsangehoerigkeit", _intern.Staatsangehoerigkeit.ToValue(_intern.StaatsangehoerigkeitSpecified)), 
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Staatsangehoerigkeit")
                    ));

            // Each Von/Bis pair here and below becomes two separate DateTime entries, and no check
            // is made that Von lies before Bis.
            result.Add(
                new MergeModel(
                    $"{ModelId}.AufenthaltsgenehmigungVon", 
                    "AufenthaltsgenehmigungVon", 
                    "AufenthaltVon", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Aufenthaltsgenehmigung von",
                    _extern.AufenthaltsgenehmigungVon.ToObject(_extern.AufenthaltsgenehmigungVonSpecified),
                    _intern.AufenthaltsgenehmigungVon.ToObject(_intern.AufenthaltsgenehmigungVonSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("AufenthaltsgenehmigungVon")));

            result.Add(
                new MergeModel(
                    $"{ModelId}.AufenthaltsgenehmigungBis", 
                    "AufenthaltsgenehmigungBis", 
                    "AufenthaltBis", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Aufenthaltsgenehmigung bis",
                    _extern.AufenthaltsgenehmigungBis.ToObject(_extern.AufenthaltsgenehmigungBisSpecified),
                    _intern.AufenthaltsgenehmigungBis.ToObject(_intern.AufenthaltsgenehmigungBisSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("AufenthaltsgenehmigungBis")));

            result.Add(
                new MergeModel(
                    $"{ModelId}.ArbeitserlaubnisVon", 
                    "ArbeitserlaubnisVon", 
                    "ArbErlaubnVon", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Arbeitserlaubnis von",
                    _extern.ArbeitserlaubnisVon.ToObject(_extern.ArbeitserlaubnisVonSpecified),
                    _intern.ArbeitserlaubnisVon.ToObject(_intern.ArbeitserlaubnisVonSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("ArbeitserlaubnisVon")));

            result.Add(
                 new MergeModel(
                    $"{ModelId}.ArbeitserlaubnisBis", 
                    "ArbeitserlaubnisBis", 
                    "ArbErlaubnBis", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Arbeitserlaubnis bis",
                    _extern.ArbeitserlaubnisBis.ToObject(_extern.ArbeitserlaubnisBisSpecified),
                    _intern.ArbeitserlaubnisBis.ToObject(_intern.ArbeitserlaubnisBisSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("ArbeitserlaubnisBis")));

            result.Add(
                 new MergeModel(
                    $"{ModelId}.ImmatrikulationVon", 
                    "ImmatrikulationVon", 
                    "ImmatrikuliertVon", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Immatrikulation von",
                    _extern.ImmatrikulationVon.ToObject(_extern.ImmatrikulationVonSpecified),
                    _intern.ImmatrikulationVon.ToObject(_intern.ImmatrikulationVonSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("ImmatrikulationVon")));

            result.Add(
                 new MergeModel(
                    $"{ModelId}.ImmatrikulationBis", 
                    "ImmatrikulationBis", 
                    "ImmatrikuliertBis", 
                    typeof(DateTime),
                    Constants.Groups.GroupIdPers1,
                    "Immatrikulation bis",
                    _extern.ImmatrikulationBis.ToObject(_extern.ImmatrikulationBisSpecified),
                    _intern.ImmatrikulationBis.ToObject(_intern.ImmatrikulationBisSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("ImmatrikulationBis")));

            // Telefonnummer1 and Telefonnummer2 share the third argument TelefonNummer and differ
            // only in the numeric argument, 1 and 2. This constructor form takes that extra number
            // before the type, unlike the entries above.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Telefonnummer1", 
                    "Telefonnummer1", 
                    "TelefonNummer", 
                    1,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "Telefon 1",
                    _extern.Telefonnummer1,
                    _intern.Telefonnummer1,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Telefonnummer1")));

            result.Add(
                new MergeModel(
                    $"{ModelId}.Telefonnummer2", 
                    "Telefonnummer2", 
                    "TelefonNummer", 
                    2,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "Telefon 2",
                    _extern.Telefonnummer2,
                    _intern.Telefonnummer2,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Telefonnummer2")));

            // Telefaxnummer uses the numeric form with 1 under its own third argument FaxNummer,
            // since no second fax field exists on the account.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Telefaxnummer", 
                    "Telefaxnummer", 
                    "FaxNummer", 
                    1,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "Telefax",
                    _extern.Telefaxnummer,
                    _intern.Telefaxnummer,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Telefaxnummer")));

            // The Mobil pair follows the same scheme as the telephone pair, sharing
            // MobiltelefonNummer with numbers 1 and 2.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Mobil1", 
                    "Mobil1", 
                    "MobiltelefonNummer", 
                    1,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "Mobil 1",
                    _extern.Mobil1,
                    _intern.Mobil1,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Mobil1")));

            result.Add(
                 new MergeModel(
                    $"{ModelId}.Mobil2", 
                    "Mobil2", 
                    "MobiltelefonNummer", 
                    2,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "Mobil 2",
                    _extern.Mobil2,
                    _intern.Mobil2,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Mobil2")));

            // The EMail pair likewise shares EmailAdresse with numbers 1 and 2; all of these
            // strings are passed without any Specified flag.
            result.Add(
                 new MergeModel(
                    $"{ModelId}.EMail1", 
                    "EMail1", 
                    "EmailAdresse", 
                    1,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "E-Mail 1",
                    _extern.EMail1,
                    _intern.EMail1,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("EMail1")));

            result.Add(
                 new MergeModel(
                    $"{ModelId}.EMail2", 
                    "EMail2", 
                    "EmailAdresse", 
                    2,
                    typeof(string), 
                    Constants.Groups.GroupIdPers1,
                    "E-Mail 2",
                    _extern.EMail2,
                    _intern.EMail2,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("EMail2")));

            // Enumeration entry handled like Staatsangehoerigkeit, but placed in GroupIdSteuer1.
            result.Add(
                 new MergeModel(
                    $"{ModelId}.Hauptbeschaeftigung", 
                    "Hauptbeschaeftigung", 
                    "Nebenbeschaeftigung", 
                    typeof(HauptbeschaeftigungSType),
                    Constants.Groups.GroupIdSteuer1,
                    "Hauptbeschäftigung",
                    GetEnumerationText("Hauptbeschaeftigung", _extern.Hauptbeschaeftigung.ToValue(_extern.HauptbeschaeftigungSpecified)),
                    GetEnumerationText("Hauptbeschaeftigung", _intern.Hauptbeschaeftigung.ToValue(_intern.HauptbeschaeftigungSpecified)),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Hauptbeschaeftigung")));

            // Enumeration entry in GroupIdZv. Group constants vary from entry to entry, so the
            // list order does not follow the grouping.
            result.Add(
                new MergeModel(
                    $"{ModelId}.Auszahlungsart", 
                    "Auszahlungsart", 
                    "ZahlungsartPZ", 
                    typeof(AuszahlungsartSType),
                    Constants.Groups.GroupIdZv,
                    "Zahlungsart",
                    GetEnumerationText("Auszahlungsart", _extern.Auszahlungsart.ToValue(_extern.AuszahlungsartSpecified)),
                    GetEnumerationText("Auszahlungsart", _intern.Auszahlungsart.ToValue(_intern.AuszahlungsartSpecified)),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Auszahlungsart")));

            // Bool field mapped through ToObject with its Specified flag, like Familienstand, but
            // in GroupIdSoz2.
            result.Add(
                new MergeModel(
                    $"{ModelId}.hasRVBefreiungsbescheinigung", 
                    "hasRVBefreiungsbescheinigung", 
                    "BefreiungRV2013", 
                    typeof(bool),
                    Constants.Groups.GroupIdSoz2,
                    "Befreiung RV2013",
                    _extern.hasRVBefreiungsbescheinigung.ToObject(_extern.hasRVBefreiungsbescheinigungSpecified),
                    _intern.hasRVBefreiungsbescheinigung.ToObject(_intern.hasRVBefreiungsbescheinigungSpecified),
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("hasRVBefreiungsbescheinigung")));

            // The two Betrieb fields are strings in GroupIdSoz3 and, like the contact fields, are
            // passed without a flag.
            result.Add(
                new MergeModel(
                    $"{ModelId}.BetriebBetriebsnummer",
                    "BetriebBetriebsnummer",
                    "AbwBetriebsstaette",
                    typeof(string),
                    Constants.Groups.GroupIdSoz3,
                    "abweichende Betriebsnummer",
                    _extern.BetriebBetriebsnummer,
                    _intern.BetriebBetriebsnummer,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("BetriebBetriebsnummer")));

            result.Add(
                new MergeModel(
                    $"{ModelId}.BetriebBezeichnung",
                    "BetriebBezeichnung",
                    "AbwBetriebsstaetteBez",
                    typeof(string),
                    Constants.Groups.GroupIdSoz3,
                    "abweichende Betriebsstätte",
                    _extern.BetriebBezeichnung,
                    _intern.BetriebBezeichnung,
                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName("BetriebBezeichnung")));

            // Same cast as in Map, so it is subject to the same rule on T.
            return (T)result.AsEnumerable();
        }
    }
}
