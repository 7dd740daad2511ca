/*
 * Holds no fields of its own for a PersonalKunde record, so MapLazy yields an empty sequence, and
 * Map appends the entries that MandantMapper builds for the customer's one Mandant.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class KundeMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private PersonalKunde _extern;
        private PersonalKunde _intern;

        /// <summary>
        /// Created once in the constructor and run only by Map, not by MapLazy.
        /// </summary>
        private MandantMapper<IEnumerable<MergeModel>> _mandantMapper;

        internal KundeMapper(string modelId, PersonalKunde kundeExtern, PersonalKunde kundeIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            this._extern = kundeExtern;
            this._intern = kundeIntern;

            if (_extern == null) { _extern = new PersonalKunde(); }
            if (_intern == null) { _intern = new PersonalKunde(); }

            // When a record exists but has no Mandant array, this assigns it an array with one
            // empty Mandant, which also changes the object the caller passed in.
            if (_extern.Mandant == null) { _extern.Mandant = new[] { new PersonalKundeMandant() }; }
            if (_intern.Mandant == null) { _intern.Mandant = new[] { new PersonalKundeMandant() }; }

            // Single throws InvalidOperationException when a supplied Mandant array holds zero
            // elements or more than one, so construction fails for such input. The child mapper
            // receives the same ModelId, not an extended one.
            _mandantMapper = new MandantMapper<IEnumerable<MergeModel>>(ModelId, _extern.Mandant.Single(), _intern.Mandant.Single(), personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Kunde";

        public override T Map()
        {
            // Copies the entries into a list so the Mandant entries can be appended after this
            // level's own entries, which are empty.
            var result = MapLazy().ToList();
            result.AddRange(_mandantMapper.Map());
            return (T)result.AsEnumerable<MergeModel>();
        }

        public override T MapLazy()
        {
            return (T)new List<MergeModel>
            {
            }.AsEnumerable<MergeModel>();
        }
    }
}
