/*
 * Builds the merge models for one employee by pairing an external and an internal employee record.
 * MapLazy yields only the employee's own fields, the employee number and the VWL employer share.
 * Map also appends the models of child mappers for the wage account, the three VWL records and the
 * documents. All child mappers are created in the constructor from the same two records and
 * receive this mapper's ModelId, so their model paths nest under it.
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
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class ArbeitnehmerMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmer _extern;
        private PersonalKundeMandantArbeitnehmer _intern;
        private LohnkontoMapper<IEnumerable<MergeModel>> _lohnkontoMapper;
        private Vwl1Mapper<IEnumerable<MergeModel>> _vwl1Mapper;
        private Vwl2Mapper<IEnumerable<MergeModel>> _vwl2Mapper;
        private Vwl3Mapper<IEnumerable<MergeModel>> _vwl3Mapper;
        private UnterlagenMapper<IEnumerable<MergeModel>> _unterlagenMapper;

        #region Constructor

        internal ArbeitnehmerMapper(
            string modelId,
            PersonalKundeMandantArbeitnehmer arbeitnehmerExtern,
            PersonalKundeMandantArbeitnehmer arbeitnehmerIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            // Missing records are replaced by empty ones, so every later property access and child
            // mapper works on non-null objects; the caller does not see this replacement.
            _extern = arbeitnehmerExtern;
            _intern = arbeitnehmerIntern;
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmer();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmer();
            }
            // These assignments write into the records passed in, so a caller's employee without a
            // wage account afterwards holds a one-element array. Single() below still throws when
            // a non-null Lohnkonto array is empty or holds more than one entry.
            if (_extern.Lohnkonto == null)
            {
                _extern.Lohnkonto = new[] { new PersonalKundeMandantArbeitnehmerLohnkonto() };
            }
            if (_intern.Lohnkonto == null)
            {
                _intern.Lohnkonto = new[] { new PersonalKundeMandantArbeitnehmerLohnkonto() };
            }
            _lohnkontoMapper = new LohnkontoMapper<IEnumerable<MergeModel>>(
               ModelId,
               _extern.Lohnkonto.Single(),
               _intern.Lohnkonto.Single(),
               personalXsdDataProvider);
            // The Vwl and Unterlagen records are passed on even when null; this constructor does
            // not replace them.
            _vwl1Mapper = new Vwl1Mapper<IEnumerable<MergeModel>>(
                ModelId,
                _extern.Vwl1,
                _intern.Vwl1,
                personalXsdDataProvider);
            _vwl2Mapper = new Vwl2Mapper<IEnumerable<MergeModel>>(
                ModelId,
                _extern.Vwl2,
                _intern.Vwl2,
                personalXsdDataProvider);
            _vwl3Mapper = new Vwl3Mapper<IEnumerable<MergeModel>>(
                ModelId,
                _extern.Vwl3,
                _intern.Vwl3,
                personalXsdDataProvider);
            _unterlagenMapper = new UnterlagenMapper<IEnumerable<MergeModel>>(
                ModelId,
                _extern.Unterlagen,
                _intern.Unterlagen,
                personalXsdDataProvider);
        }

        #endregion Constructor

        #region Properties

        protected override string PersonalPropertyName
        {
            get { return "Arbeitnehmer"; }
        }

        #endregion Properties

        #region Methoden

        public override T Map()
        {
            // The employee's own models come first, followed by the child mappers' full results in
            // fixed order: wage account, VWL 1 to 3, then documents.
            var list = MapLazy().ToList();

            list.AddRange(_lohnkontoMapper.Map());
            list.AddRange(_vwl1Mapper.Map());
            list.AddRange(_vwl2Mapper.Map());
            list.AddRange(_vwl3Mapper.Map());
            list.AddRange(_unterlagenMapper.Map());

            // The cast succeeds only when T is a type that the List<MergeModel> instance
            // implements, such as IEnumerable<MergeModel>.
            return (T)list.AsEnumerable();
        }

        public override T MapLazy()
        {
            // Each model gets the path "<ModelId>.<field>". For example, with ModelId
            // "Personal.Arbeitnehmer" the number becomes
            // "Personal.Arbeitnehmer.Arbeitnehmernummer". The VWL share passes its Specified flag
            // to ToObject together with the amount.
            return (T)(new List<MergeModel>()
            {
                new MergeModel(
                    String.Format("{0}.{1}", ModelId, "Arbeitnehmernummer"),
                    "Arbeitnehmernummer",
                    "PersNummer",
                    typeof(uint),
                    Constants.Groups.GroupIdPers1,
                    "Pers.Nr.",
                    _extern.Arbeitnehmernummer.ToUIntObject(),
                    _intern.Arbeitnehmernummer.ToUIntObject(),
                    PersonalXsdDataProvider.FindSimpleTypeByElementName("Arbeitnehmernummer")),
                new MergeModel(
                    String.Format("{0}.{1}", ModelId, "VwlAgAnteil"),
                    "VwlAgAnteil",
                    "VWLAGAnteil",
                    typeof(decimal),
                    Constants.Groups.GroupIdVwl,
                    "VWL AG-Anteil in Höhe von",
                    _extern.VwlAgAnteil.ToObject(_extern.VwlAgAnteilSpecified),
                    _intern.VwlAgAnteil.ToObject(_intern.VwlAgAnteilSpecified),
                    PersonalXsdDataProvider.FindSimpleTypeByElementName("VwlAgAnteil")),
            }.AsEnumerable());
        }

        #endregion Methoden
    }
}
