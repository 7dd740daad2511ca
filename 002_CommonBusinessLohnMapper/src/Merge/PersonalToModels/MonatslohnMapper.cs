/*
 * Builds a single merge entry for the monthly wage amount of an employee's payroll account. Only
 * the external record's Betrag is used; it is passed to ToObject together with its BetragSpecified
 * flag, the value slot after it is null, and no XSD type is looked up. The constructor replaces
 * null records with empty ones, and Map just returns the list that MapLazy builds anew.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;
using Monatslohn = Common.Business.Lohn.Data.Contract.PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class MonatslohnMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn _intern;

        internal MonatslohnMapper(
         string modelId,
         PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn monatslohnExtern,
         PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn monatslohnIntern,
         IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        { 
            _extern = monatslohnExtern;
            _intern = monatslohnIntern;

            // Substituting an empty record keeps _extern.Betrag and _extern.BetragSpecified
            // readable when the caller had no monthly wage data.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn();
            }

            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn();
            }
        }

        /// <summary>
        /// nameof on the alias gives "Monatslohn", so the second argument below becomes
        /// "Monatslohn.Betrag".
        /// </summary>
        protected override string PersonalPropertyName => nameof(Monatslohn);

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The entry uses the shorter MergeModel overload without an XSD simple type, in group
            // GroupIdNotAccept and typed as decimal.
            var enumerable = new List<MergeModel>
            {
                new MergeModel(
                    $"{ModelId}.{nameof(Monatslohn.Betrag)}",
                    $"{PersonalPropertyName}.{nameof(Monatslohn.Betrag)}",
                    null,
                    typeof(decimal),
                    Constants.Groups.GroupIdNotAccept,
                    "Monatslohn",
                    _extern.Betrag.ToObject(_extern.BetragSpecified),
                    null
                )
            };
            // The as-cast returns null if T cannot hold a List<MergeModel>.
            return enumerable.AsEnumerable<MergeModel>() as T;
        }
    }
}
