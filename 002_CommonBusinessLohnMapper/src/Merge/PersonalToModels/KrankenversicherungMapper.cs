/*
 * Builds the merge entries for a Krankenversicherung record by comparing an external and an
 * internal version field by field. The constructor replaces a null record with an empty one.
 * MapLazy then emits three entries in a fixed order, and Map returns the same result unchanged.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class KrankenversicherungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Neither field is null after the constructor runs, because a missing input is replaced by
        /// a new empty record.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung _intern;

        internal KrankenversicherungMapper(string modelId, PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungExtern, PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            this._extern = krankenversicherungExtern;
            this._intern = krankenversicherungIntern;

            if (_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung(); }
            if (_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung(); }
        }

        /// <summary>
        /// The Basisabsicherung entry uses this name twice: in its second argument and in its
        /// simple type lookup.
        /// </summary>
        protected override string PersonalPropertyName => "Krankenversicherung";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The cast to T succeeds only if T is a type that the underlying List<MergeModel>
            // implements.
            return (T)new List<MergeModel>
            {
                // The two decimal fields go through ToObject with their Specified flag, and
                // KvSchluessel is turned into text by GetEnumerationText after ToValue. Only
                // Basisabsicherung gets the qualified name "Krankenversicherung.Basisabsicherung"
                // and passes the parent name as an extra lookup argument; the other entries use
                // the bare element name.
                new MergeModel($"{ModelId}.KvPrvGesamtbeitrag", "KvPrvGesamtbeitrag", "FrwKVBeitrag", typeof(decimal), Constants.Groups.GroupIdSoz2, "Gesamtbetrag KV", _extern.KvPrvGesamtbeitrag.ToObject(_extern.KvPrvGesamtbeitragSpecified), _intern.KvPrvGesamtbeitrag.ToObject(_intern.KvPrvGesamtbeitragSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("KvPrvGesamtbeitrag")),
                new MergeModel($"{ModelId}.Basisabsicherung", $"{PersonalPropertyName}.Basisabsicherung", "ANPrivKV", typeof(decimal), Constants.Groups.GroupIdSoz2, "Basisabsicherung KV", _extern.Basisabsicherung.ToObject(_extern.BasisabsicherungSpecified), _intern.Basisabsicherung.ToObject(_intern.BasisabsicherungSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Basisabsicherung")),
                new MergeModel($"{ModelId}.KvSchluessel", "KvSchluessel", "KVSchl", typeof(KvSchluesselSType), Constants.Groups.GroupIdSoz2, "Krankenversicherung", GetEnumerationText("KvSchluessel", _extern.KvSchluessel.ToValue(_extern.KvSchluesselSpecified)), GetEnumerationText("KvSchluessel", _intern.KvSchluessel.ToValue(_intern.KvSchluesselSpecified)), PersonalXsdDataProvider.FindSimpleTypeByElementName("KvSchluessel")),
            }.AsEnumerable();
        }
    }
}
