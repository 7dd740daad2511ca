/*
 * Produces the merge models for one child of an employee, comparing an external and an internal
 * child record field by field. Each call to MapLazy first opens an RConnect connection to read
 * whether the personal-externals debug area is enabled; only then does it add an extra row showing
 * the child's ID. All rows share the model path "<ModelId>.Kind" and the name "Kind" and differ by
 * import name. The rows are grouped per child and tagged with the external child's ID, and Map
 * simply returns MapLazy.
 */
extern alias UseAT;
extern alias UseCH;
extern alias UseDE;
extern alias UseLU;
extern alias UseOA;
extern alias UseOENB;
extern alias UseSofolohnLU;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class KindMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoKind _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoKind _intern;
        /// <summary>
        /// Position of the child. It is added to the child group ID so that each child's rows form
        /// their own group.
        /// </summary>
        private int _kindNr;

        #region Constructor

        internal KindMapper(
            string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoKind kindExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoKind kindIntern,
            IPersonalXsdDataProvider personalXsdDataProvider,
            int kindNr)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = kindExtern;
            _intern = kindIntern;
            _kindNr = kindNr;
            // Missing records are replaced by empty ones, so the field reads below need no null
            // checks. With an empty external record, ImportGroupId takes whatever Id a new record
            // holds.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoKind();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoKind();
            }
            _kindNr = kindNr;
        }

        #endregion Constructor

        #region Properties

        protected override string PersonalPropertyName
        {
            get { return "Kind"; }
        }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Delegates to MapLazy, so each Map call also opens and closes an RConnect connection.
        /// </summary>
        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var list = new List<MergeModel>();

            // Stays false when the library is unavailable or the project data is not ILohnGlobal;
            // the ID row is then left out.
            bool debugMode = false;
            using (var provider = new RConnectDataProvider(string.Empty, string.Empty, false))
            {
                // The nested try/finally blocks unlock the connection before closing it, even when
                // reading the project data throws. The using block then disposes the provider.
                provider.CreateRConnect();
                if (provider.GetLibrary() != null)
                {
                    try
                    {
                        provider.LockRConnect();
                        try
                        {
                            // The as cast gives null when the project data does not implement
                            // ILohnGlobal; using accepts null and then disposes nothing.
                            using (var projectData = provider.GetLibrary().GetGlobalProjectData(ProjektSachgebiet.Lohn, 0) as ILohnGlobal)
                            {
                                if (projectData != null)
                                {
                                    debugMode = projectData.IsDebugMode(PersDebugBereich.prjdb_PersonalExterne);
                                }
                            }
                        }
                        finally
                        {
                            provider.UnlockRConnect();
                        }
                    }
                    finally
                    {
                        provider.CloseRConnect();
                    }
                }
            }

            // Unlike every other row, the ID row is created without a simple type.
            if (debugMode)
            {
                // Zum Testen ergänzt.
                var modelKindId = new MergeModel(
                    String.Format("{0}.{1}", ModelId, "Kind"),
                    "Kind",
                    "KindId",
                    typeof(string),
                    Constants.Groups.GroupIdKind + _kindNr,
                    "Id",
                    _extern.Id,
                    _intern.Id)
                {
                    ImportGroupId = _extern.Id
                };
                list.Add(modelKindId);
            }

            // Example: with _kindNr 2, every row of this child carries group ID GroupIdKind + 2,
            // so rows of different children never share a group. ImportGroupId ties each row to
            // the external child's Id. The surname uses the simple type registered for the element
            // Name.
            var modelNachname = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindNachname",
                typeof(string),
                Constants.Groups.GroupIdKind + _kindNr,
                "Nachname",
                _extern.Nachname,
                _intern.Nachname,
                PersonalXsdDataProvider.FindSimpleTypeByElementName("Name"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelNachname);
            var modelVorname = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindVorname",
                typeof(string),
                Constants.Groups.GroupIdKind + _kindNr,
                "Vorname",
                _extern.Vorname,
                _intern.Vorname,
                PersonalXsdDataProvider.FindSimpleTypeByElementName("Vorname"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelVorname);
            // Sex is stored as enumeration text via the Geschlecht simple type. A blank raw value
            // or a missing simple type gives null.
            var modelGeschlecht = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindGeschlecht",
                typeof(GeschlechtSType),
                Constants.Groups.GroupIdKind + _kindNr,
                "Geschlecht",
                GetEnumerationText("Geschlecht", _extern.Geschlecht.ToValue(_extern.GeschlechtSpecified)),
                GetEnumerationText("Geschlecht", _intern.Geschlecht.ToValue(_intern.GeschlechtSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName("Geschlecht"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelGeschlecht);
            // Dates pass their Specified flag to ToObject together with the value.
            var modelGeburtsdatum = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindGeburtsdatum",
                typeof(System.DateTime),
                Constants.Groups.GroupIdKind + _kindNr,
                "Geburtsdatum",
                _extern.Geburtsdatum.ToObject(_extern.GeburtsdatumSpecified),
                _intern.Geburtsdatum.ToObject(_intern.GeburtsdatumSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsdatum"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelGeburtsdatum);
            var modelNachweis = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindNachweis",
                typeof(System.DateTime),
                Constants.Groups.GroupIdKind + _kindNr,
                "Nachweisdatum",
                _extern.Nachweisdatum.ToObject(_extern.NachweisdatumSpecified),
                _intern.Nachweisdatum.ToObject(_intern.NachweisdatumSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName("Nachweisdatum"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelNachweis);
            // The tax ID looks up its simple type under the element name SteuerID, with that exact
            // casing.
            var modelSteuerId = new MergeModel(
                String.Format("{0}.{1}", ModelId, "Kind"),
                "Kind",
                "KindSteuerId",
                typeof(string),
                Constants.Groups.GroupIdKind + _kindNr,
                "Steuerliche Id",
                _extern.SteuerId,
                _intern.SteuerId,
                PersonalXsdDataProvider.FindSimpleTypeByElementName("SteuerID"))
            {
                ImportGroupId = _extern.Id
            };
            list.Add(modelSteuerId);

            // Rows come back in the order they were added, with the debug ID row first when
            // present.
            return (T)list.AsEnumerable();
        }

        #endregion Methoden
    }
}
