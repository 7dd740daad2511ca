/*
 * Produces the single merge model for the unemployment-insurance key, comparing the key from an
 * external and an internal record. Both raw keys are converted to display text through the XSD
 * simple type for AvSchluessel. Map returns the same result as MapLazy because there are no nested
 * mappers.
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
    internal class ArbeitslosenversicherungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung _intern;

        #region Constructor

        internal ArbeitslosenversicherungMapper(
            string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            // A null record becomes an empty one, so reading AvSchluessel and its Specified flag
            // below needs no null check.
            _extern = arbeitslosenversicherungExtern;
            _intern = arbeitslosenversicherungIntern;
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();
            }
        }

        #endregion Constructor

        #region Properties

        protected override string PersonalPropertyName
        {
            get { return "Arbeitslosenversicherung"; }
        }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// No child mappers exist here, so full and lazy mapping are identical.
        /// </summary>
        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // ToValue receives the Specified flag together with the key. GetEnumerationText then
            // returns null when the resulting string is blank or when no simple type exists for
            // AvSchluessel, so the row shows an empty value instead of failing.
            return (T)(new List<MergeModel>()
            {
                new MergeModel(
                    String.Format("{0}.{1}", ModelId, "AvSchluessel"),
                    "AvSchluessel",
                    "AVSchl",
                    typeof(AvSchluesselSType),
                    Constants.Groups.GroupIdSoz2,
                    "Arbeitslosenversicherung",
                    GetEnumerationText("AvSchluessel", _extern.AvSchluessel.ToValue(_extern.AvSchluesselSpecified)),
                    GetEnumerationText("AvSchluessel", _intern.AvSchluessel.ToValue(_intern.AvSchluesselSpecified)),
                    PersonalXsdDataProvider.FindSimpleTypeByElementName("AvSchluessel")),
            }.AsEnumerable());
        }

        #endregion Methoden
    }
}
