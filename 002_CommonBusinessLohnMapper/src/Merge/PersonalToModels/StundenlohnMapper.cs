/*
 * Maps the hourly wage list of an employee's payroll account into merge entries, pairing the
 * external and internal record at the same position. The constructor turns null lists into empty
 * ones, and MapLazy turns a missing item at a position into an empty item, so a short or absent
 * list still yields an entry. Each key carries the position in brackets, and a one-based number is
 * passed with it. Map returns MapLazy's newly built list.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;
using Stundenlohn = Common.Business.Lohn.Data.Contract.PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class StundenlohnMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
    {
        /// <summary>
        /// Hourly wage record lists, empty rather than null after construction.
        /// </summary>
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> _externList;
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> _internList;

        internal StundenlohnMapper(
         string modelId,
         IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenlohnExternList,
         IList<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenlohnInternList,
         IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        { 
            _externList = stundenlohnExternList;
            _internList = stundenlohnInternList;

            if (_externList == null)
            {
                _externList = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
            }

            if (_internList == null)
            {
                _internList = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
            }
        }

        protected override string PersonalPropertyName => nameof(Stundenlohn);

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var enumerable = new List<MergeModel>();
            // The bound of 1 means only position 0 is read. With two external and three internal
            // records, one entry "{ModelId}[0].Betrag" is built from the first record of each
            // list, and i + 1 passes 1.
            for (var i = 0; i < 1; i++)
            {
                // ElementAtOrDefault returns null for a position past the end; the checks below
                // then replace that null with an empty record.
                var externItem = _externList.ElementAtOrDefault(i);
                var internItem = _internList.ElementAtOrDefault(i);

                if (externItem == null)
                {
                    externItem = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();
                }

                if (internItem == null)
                {
                    internItem = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();
                }

                // The XSD lookup uses the two-part form ("Stundenlohn", "Betrag"), unlike a single
                // element name.
                enumerable.Add(new MergeModel(
                    $"{ModelId}[{i}].{nameof(Stundenlohn.Betrag)}",
                    $"{PersonalPropertyName}.{nameof(Stundenlohn.Betrag)}",
                    "Lohnsatz",
                    i + 1,
                    typeof(decimal),
                    Constants.Groups.GroupIdPers2,
                    "Stundenlohn",
                    externItem.Betrag.ToObject(externItem.BetragSpecified),
                    internItem.Betrag.ToObject(internItem.BetragSpecified),
                    PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(Stundenlohn.Betrag))
                ));
            }
            // The as-cast yields null if T cannot hold a List<MergeModel>.
            return enumerable.AsEnumerable<MergeModel>() as T;
        }
    }
}
