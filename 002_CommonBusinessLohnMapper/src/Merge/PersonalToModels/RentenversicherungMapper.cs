/*
 * Builds two merge entries for the pension-insurance data of a payroll account, pairing the
 * external and internal values of its key and of an additional contribution amount. Null records
 * are replaced with empty ones at construction. MapLazy creates a new list on each call, and Map
 * simply forwards to it.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class
        RentenversicherungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung _intern;

        internal RentenversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = rentenversicherungExtern;
            _intern = rentenversicherungIntern;

            // Either null record becomes a new empty instance, so both entries can read properties
            // and Specified flags directly.
            if (_extern == null) _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();

            if (_intern == null) _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung();
        }

        /// <summary>
        /// Neither entry below uses this name: both look up their schema type by element name alone
        /// and carry the bare property name.
        /// </summary>
        protected override string PersonalPropertyName => "Rentenversicherung";

        public override T Map() => MapLazy();

        /// <summary>
        /// The List is cast to T, which succeeds only when List&lt;MergeModel&gt; converts to T,
        /// such as IEnumerable&lt;MergeModel&gt;; any other T throws InvalidCastException.
        /// </summary>
        public override T MapLazy() => (T)new List<MergeModel>
        {
            // The declared type is RvSchluesselSType, but both values come from GetEnumerationText
            // for the RvSchluessel element. Each side passes its own enum value and Specified flag
            // through ToValue.
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvSchluessel)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvSchluessel), "RVSchl",
                typeof(RvSchluesselSType), Constants.Groups.GroupIdSoz2, "Rentenversicherung",
                GetEnumerationText(nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvSchluessel),
                    _extern.RvSchluessel.ToValue(_extern.RvSchluesselSpecified)),
                GetEnumerationText(nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvSchluessel),
                    _intern.RvSchluessel.ToValue(_intern.RvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvSchluessel))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvFrwZusatzzahlung)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvFrwZusatzzahlung),
                "HVBeitrag", typeof(decimal), Constants.Groups.GroupIdSoz2, "HV Beitrag",
                _extern.RvFrwZusatzzahlung.ToObject(_extern.RvFrwZusatzzahlungSpecified),
                _intern.RvFrwZusatzzahlung.ToObject(_intern.RvFrwZusatzzahlungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung.RvFrwZusatzzahlung)))
        }.AsEnumerable();
    }
}
