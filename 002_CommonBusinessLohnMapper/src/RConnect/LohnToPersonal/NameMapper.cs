/*
 * Maps the employee's name. Family name, first name and title are copied as stored, while the name
 * suffix and the prefix word are converted to their enums.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class NameMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoName
    {
        internal NameMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool isNamenszusatz;
            bool isVorsatzwort;
            // Each enum conversion's out flag sets the paired Specified property. A suffix or
            // prefix that does not convert is left out instead of being sent as the enum default.
            return (T) new PersonalKundeMandantArbeitnehmerLohnkontoName
            {
                Familienname = PersonalVersion.Daten("Name"),
                Vorname = PersonalVersion.Daten("Vorname"),
                Namenszusatz = PersonalVersion.Daten("Zusatz").ToEnum<NamenszusatzSType>(out isNamenszusatz),
                NamenszusatzSpecified = isNamenszusatz,
                Vorsatzwort = PersonalVersion.Daten("Vorsatz").ToEnum<VorsatzwortSType>(out isVorsatzwort),
                VorsatzwortSpecified = isVorsatzwort,
                Titel = PersonalVersion.Daten("Titel")
            };
        }
    }
}
