/*
 * Turns the cost-accounting part of an employee's payroll account into two merge entries: one for
 * the cost centre number and one for the cost unit number. Each entry pairs the external record's
 * value with the internal one and gets its simple type from the XSD data provider. The constructor
 * replaces a missing record with an empty one, so MapLazy reads both sides without null checks.
 * Map and MapLazy build a new list on every call.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class KostenrechnungMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
    {
        /// <summary>
        /// External and internal cost-accounting records. Neither is null after construction,
        /// because the constructor substitutes empty instances.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung _intern;

        internal KostenrechnungMapper(
         string modelId,
         PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung schwerbehinderungExtern,
         PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung schwerbehinderungIntern,
         IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        { 
            _extern = schwerbehinderungExtern;
            _intern = schwerbehinderungIntern;

            // A null argument is replaced here so the property reads in MapLazy never dereference
            // null.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung();
            }

            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung();
            }
        }

        /// <summary>
        /// nameof yields the plain string "Kostenrechnung".
        /// </summary>
        protected override string PersonalPropertyName => nameof(Kostenrechnung);

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The cost centre entry uses the literal "Kostenstelle" for its key suffix and XSD
            // lookup, while the cost unit entry uses nameof(Kostenrechnung.Kostentraeger). With
            // ModelId "K" the keys are "K.Kostenstelle" and "K.Kostentraeger".
            var enumerable = new List<MergeModel>
            {
                new MergeModel(
                    $"{ModelId}.Kostenstelle",
                    "Kostenstelle",
                    "Stammkst",
                    typeof(string),
                    Constants.Groups.GroupIdPers1,
                    "Kostenstelle",
                    _extern.Kostenstellenummer,
                    _intern.Kostenstellenummer,
                    PersonalXsdDataProvider.FindSimpleTypeByElementName("Kostenstelle")
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Kostenrechnung.Kostentraeger)}",
                    nameof(Kostenrechnung.Kostentraeger),
                    "Stammktr",
                    typeof(string),
                    Constants.Groups.GroupIdPers1,
                    "Kostenträger",
                    _extern.Kostentraegernummer,
                    _intern.Kostentraegernummer,
                    PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(Kostenrechnung.Kostentraeger))
                )
            };
            // AsEnumerable hands back the same list typed as IEnumerable<MergeModel>. The as-cast
            // gives null when T is a type a List<MergeModel> does not convert to, such as
            // MergeModel[].
            return enumerable.AsEnumerable<MergeModel>() as T;
        }
    }
}
