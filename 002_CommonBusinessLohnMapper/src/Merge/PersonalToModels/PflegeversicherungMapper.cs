/*
 * Builds four merge entries for the care-insurance data of a payroll account, each pairing the
 * external record's value with the internal record's value for the same field. Two decimal amounts
 * and a bool go to ToObject together with their Specified flags. The key field is converted by
 * GetEnumerationText for each side. The constructor replaces missing records with empty ones, and
 * each call to MapLazy builds a new list.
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
        PflegeversicherungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung _intern;

        internal PflegeversicherungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = pflegeversicherungExtern;
            _intern = pflegeversicherungIntern;

            // A null record on either side becomes a new empty instance, so the property and
            // Specified reads in MapLazy need no null checks.
            if (_extern == null) _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();

            if (_intern == null) _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung();
        }

        /// <summary>
        /// Only the Basisabsicherung entry uses this name, both as the parent element of its schema
        /// lookup and as a prefix of its name; the other three look up their type by element name
        /// alone.
        /// </summary>
        protected override string PersonalPropertyName => "Pflegeversicherung";

        /// <summary>
        /// Delegates to MapLazy, so both entry points return the same freshly built list.
        /// </summary>
        public override T Map() => MapLazy();

        public override T MapLazy() => (T)new List<MergeModel>
        {
            // With ModelId "Pv" the id is "Pv.PvPrvGesamtbeitrag". The name is the bare property
            // name, and the schema lookup uses the one-argument overload without a parent element.
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvPrvGesamtbeitrag)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvPrvGesamtbeitrag),
                "FrwPVBeitrag", typeof(decimal), Constants.Groups.GroupIdSoz2, "Gesamtbetrag PV",
                _extern.PvPrvGesamtbeitrag.ToObject(_extern.PvPrvGesamtbeitragSpecified),
                _intern.PvPrvGesamtbeitrag.ToObject(_intern.PvPrvGesamtbeitragSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvPrvGesamtbeitrag))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Basisabsicherung)}",
                $"{PersonalPropertyName}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Basisabsicherung)}",
                "ANPrivPV", typeof(decimal), Constants.Groups.GroupIdSoz2, "Basisabsicherung PV",
                _extern.Basisabsicherung.ToObject(_extern.BasisabsicherungSpecified),
                _intern.Basisabsicherung.ToObject(_intern.BasisabsicherungSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Basisabsicherung))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Elterneigenschaft)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Elterneigenschaft),
                "PVZuschlKinderlosBefr", typeof(bool), Constants.Groups.GroupIdSoz1, "Elterneigenschaft liegt vor",
                _extern.Elterneigenschaft.ToObject(_extern.ElterneigenschaftSpecified),
                _intern.Elterneigenschaft.ToObject(_intern.ElterneigenschaftSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.Elterneigenschaft))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvSchluessel)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvSchluessel), "PVSchl",
                typeof(PvSchluesselSType), Constants.Groups.GroupIdSoz2, "Pflegeversicherung",
                GetEnumerationText(nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvSchluessel),
                    _extern.PvSchluessel.ToValue(_extern.PvSchluesselSpecified)),
                GetEnumerationText(nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvSchluessel),
                    _intern.PvSchluessel.ToValue(_intern.PvSchluesselSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(
                    nameof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung.PvSchluessel)))
        }.AsEnumerable();
    }
}
