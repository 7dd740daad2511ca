/*
 * Produces merge entries for a name record by pairing the external and internal value of each of
 * five fields. The constructor replaces null records with empty ones. MapLazy builds the list, and
 * Map returns it unchanged.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class NameMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Neither record is null after construction, so MapLazy reads the fields directly.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoName _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoName _intern;

        internal NameMapper(string modelId, PersonalKundeMandantArbeitnehmerLohnkontoName nameExtern, PersonalKundeMandantArbeitnehmerLohnkontoName nameIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            this._extern = nameExtern;
            this._intern = nameIntern;

            if (_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoName(); }
            if (_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoName(); }
        }

        protected override string PersonalPropertyName => "Name";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // Each id is ModelId plus the element name, so modelId "AN1" gives "AN1.Vorname" as
            // the first id. The cast to T fails unless T is a type that List<MergeModel>
            // implements.
            return (T)new List<MergeModel>
            {
                // Vorname, Familienname and Titel pass through as stored, while Namenszusatz and
                // Vorsatzwort go through ToValue with their Specified flag, and no entry uses
                // GetEnumerationText. Familienname is the one entry whose third name and label,
                // both "Name", differ from its element name.
                new MergeModel($"{ModelId}.Vorname", "Vorname", "Vorname",typeof(string), Constants.Groups.GroupIdPers1, "Vorname", _extern.Vorname, _intern.Vorname, PersonalXsdDataProvider.FindSimpleTypeByElementName("Vorname")),
                new MergeModel($"{ModelId}.Familienname", "Familienname", "Name", typeof(string), Constants.Groups.GroupIdPers1, "Name", _extern.Familienname, _intern.Familienname, PersonalXsdDataProvider.FindSimpleTypeByElementName("Familienname")),
                new MergeModel($"{ModelId}.Namenszusatz", "Namenszusatz", "Zusatz", typeof(NamenszusatzSType), Constants.Groups.GroupIdPers1, "Namenszusatz", _extern.Namenszusatz.ToValue(_extern.NamenszusatzSpecified), _intern.Namenszusatz.ToValue(_intern.NamenszusatzSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Namenszusatz")),
                new MergeModel($"{ModelId}.Vorsatzwort", "Vorsatzwort", "Vorsatz", typeof(VorsatzwortSType), Constants.Groups.GroupIdPers1, "Vorsatzwort", _extern.Vorsatzwort.ToValue(_extern.VorsatzwortSpecified), _intern.Vorsatzwort.ToValue(_intern.VorsatzwortSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Vorsatzwort")),
                new MergeModel($"{ModelId}.Titel", "Titel", "Titel", typeof(string), Constants.Groups.GroupIdPers1, "Titel", _extern.Titel, _intern.Titel, PersonalXsdDataProvider.FindSimpleTypeByElementName("Titel")),
            }.AsEnumerable<MergeModel>();
        }
    }
}
