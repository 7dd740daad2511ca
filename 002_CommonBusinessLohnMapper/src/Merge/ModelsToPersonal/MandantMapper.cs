/*
 * Builds the Mandant level of the Personal structure: MapLazy sets only the client number, and Map
 * adds the employees through an ArbeitnehmerMapper created in the constructor. The employee id and
 * Betreffbeginn pass unchanged to that child; this class reads no models itself.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class MandantMapper<T> : ModelsToPersonalMapper<T>
        where T : PersonalKundeMandant
    {
        private ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer> _arbeitnehmerMapper;
        private uint _mandantenNr;

        internal MandantMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        {
            _mandantenNr = mandantenNr;
            _arbeitnehmerMapper = new ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer>(arbeitnehmerId, betreffBeginn, ModelId, models, personalXsdDataProvider);
        }

        protected override string PersonalPropertyName => "Mandant";

        public override T Map()
        {
            var result = (PersonalKundeMandant)MapLazy();

            // Arbeitnehmer is filled only here, from the child's MapToArray; MapLazy leaves it
            // unset.
            result.Arbeitnehmer = _arbeitnehmerMapper.MapToArray();

            return (T)result;
        }

        public override T MapLazy()
        {
            // The uint is written as its decimal text, so a client number of 42 becomes "42".
            var result = new PersonalKundeMandant
            {
                Mandantennummer = _mandantenNr.ToString()
            };

            return (T)result;
        }

        /// <summary>
        /// Wraps one freshly mapped Mandant in a one-element array, running the employee mapping
        /// again on each call.
        /// </summary>
        internal PersonalKundeMandant[] MapToArray()
        {
            return new List<PersonalKundeMandant>
            {
                { (PersonalKundeMandant)Map() }
            }.ToArray();
        }
    }
}
