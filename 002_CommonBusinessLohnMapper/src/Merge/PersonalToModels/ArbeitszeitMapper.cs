/*
 * Turns the weekly working time of a payroll account into one merge row that sets the external
 * value beside the internal one. The constructor swaps a null side for an empty object, so MapLazy
 * can read both sides without null checks, and Map returns the same single-row sequence.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// T only fixes the sequence type handed back; MapLazy builds a List&lt;MergeModel&gt;, so T
    /// must be a type that list can be cast to.
    /// </summary>
    internal class ArbeitszeitMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit _intern;

        #region Constructors
        internal ArbeitszeitMapper(string modelId,
                                 PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitExtern,
                                 PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitIntern,
                                 IPersonalXsdDataProvider personalXsdDataProvider) :
                                     base(modelId, personalXsdDataProvider)
        {
            _extern = arbeitszeitExtern;
            _intern = arbeitszeitIntern;

            // A missing side becomes an empty instance, so its Wochenarbeitszeit reads as unset
            // instead of throwing in MapLazy.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();
            }
        }
        #endregion Constructors
        #region IMapper Members

        protected override string PersonalPropertyName
        {
            get
            {
                // Not used by MapLazy here, which looks the simple type up by the element name
                // alone.
                return "Arbeitszeit";
            }
        }

        public override T Map()
        {
            // There is no nested mapper, so the full and the lazy result are the same.
            return MapLazy();
        }

        public override T MapLazy()
        {
            return (T)new List<MergeModel>
                       {
                              // The id joins ModelId and the element name with a dot, e.g. ModelId
                              // "M" gives "M.Wochenarbeitszeit"; the decimal goes with its
                              // Specified flag because the value alone can't show whether the
                              // element was present.
                              new MergeModel(string.Format("{0}.{1}", ModelId, "Wochenarbeitszeit"),
                                          "Wochenarbeitszeit",
                                          "WoechAZ",
                                          typeof(decimal),
                                          Constants.Groups.GroupIdPers2,
                                          "Wochenarbeitszeit",
                                          _extern.Wochenarbeitszeit.ToObject(_extern.WochenarbeitszeitSpecified),
                                          _intern.Wochenarbeitszeit.ToObject(_intern.WochenarbeitszeitSpecified),
                                          this.PersonalXsdDataProvider.FindSimpleTypeByElementName("Wochenarbeitszeit")),
                       }.AsEnumerable();
        }
        #endregion IMapper Members
    }
}
