/*
 * Maps one client level, given as an external and an internal version, to merge entries by
 * delegating to a single ArbeitnehmerMapper built from the one employee of each version. The
 * client contributes no entries of its own, so Map returns exactly what the employee mapper
 * produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    using Common.Business.Lohn.Data.Contract;
    using Common.Business.Lohn.Data.Contract.Models;
    using Common.Business.Lohn.Data.Provider.Contract;

    internal class MandantMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        #region Properties

        private ArbeitnehmerMapper<IEnumerable<MergeModel>> _arbeitnehmerMapper;
        private PersonalKundeMandant _extern;
        private PersonalKundeMandant _intern;

        #endregion

        internal MandantMapper(string modelId, PersonalKundeMandant mandantExtern, PersonalKundeMandant mandantIntern, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = mandantExtern;
            _intern = mandantIntern;

            if (_extern == null)
            {
                _extern = new PersonalKundeMandant();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandant();
            }

            if (_extern.Arbeitnehmer == null)
            {
                // Null employee arrays become one-element arrays so that Single() below succeeds;
                // when the mandant was passed in, this assigns to the caller's object.
                _extern.Arbeitnehmer = new PersonalKundeMandantArbeitnehmer[] { new PersonalKundeMandantArbeitnehmer() };
            }
            if (_intern.Arbeitnehmer == null)
            {
                _intern.Arbeitnehmer = new PersonalKundeMandantArbeitnehmer[] { new PersonalKundeMandantArbeitnehmer() };
            }
            // Single() throws when either array is empty or holds more than one employee, so each
            // version must carry exactly one.
            _arbeitnehmerMapper = new ArbeitnehmerMapper<IEnumerable<MergeModel>>(ModelId, _extern.Arbeitnehmer.Single(), _intern.Arbeitnehmer.Single(), personalXsdDataProvider);
        }

        protected override string PersonalPropertyName
        {
            get
            {
                return "Mandant";
            }
        }

        public override T Map()
        {
            List<MergeModel> mergeModel = MapLazy().ToList();

            mergeModel.AddRange(_arbeitnehmerMapper.Map());

            return (T)mergeModel.AsEnumerable();
        }

        public override T MapLazy()
        {
            // Returns a fresh empty list on each call, cast the same way as in Map.
            return (T)new List<MergeModel>().AsEnumerable();
        }
    }
}
