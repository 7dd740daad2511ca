/*
 * Builds the Kostenrechnung part from the raw Stammkst and Stammktr texts, with no conversion and
 * no Specified flags. Map returns MapLazy's result unchanged.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class KostenrechnungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung
    {
        internal KostenrechnungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // Both numbers are copied as text, so whatever PersonalVersion.Daten returns,
            // including empty values, is passed on as it comes.
            return (T) new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung
                           {
                               Kostenstellenummer = PersonalVersion.Daten("Stammkst"),
                               Kostentraegernummer = PersonalVersion.Daten("Stammktr")
                           };
        }
    }
}
