/*
 * Maps the client level. MapLazy sets id and number from the IMandant, and Map adds the employee
 * list produced by an ArbeitnehmerMapper built from the same inputs. MapToArray returns that
 * single fully mapped client, which is how KundeMapper fills its Mandant array.
 */
using System.Collections.Generic;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class MandantMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandant
    {
        private ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer> _arbeitnehmerMapper;

        internal MandantMapper (IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _arbeitnehmerMapper = new ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        public override T Map()
        {
            var mandant = (PersonalKundeMandant)MapLazy();

            // Arbeitnehmer is filled only in Map, so a MapLazy result carries no employees.
            mandant.Arbeitnehmer = _arbeitnehmerMapper.MapToArray();

            return (T) mandant;
        }

        public override T MapLazy()
        {
            return (T) new PersonalKundeMandant
                       {
                           // Id and number are converted with ToString, so the export carries them
                           // as text.
                           Id = Mandant.MandantId.ToString(),
                           Mandantennummer = Mandant.MandantNr.ToString()
                       };
        }

        /// <summary>
        /// Returns a single-element array because the mapper is built for one client.
        /// </summary>
        internal PersonalKundeMandant[] MapToArray()
        {
            var mandantliste = new List<PersonalKundeMandant>
                                    {
                                        (PersonalKundeMandant) Map()
                                    };

            return mandantliste.ToArray();
        }
    }
}
