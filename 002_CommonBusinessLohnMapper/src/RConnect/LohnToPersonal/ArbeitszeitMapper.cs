/*
 * Builds the Arbeitszeit part, which holds only Wochenarbeitszeit read from WoechAZ. With no
 * nested parts, Map simply returns MapLazy.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class ArbeitszeitMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit
    {
        internal ArbeitszeitMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool isWochenarbeitszeit;
            // WoechAZ goes through ToNullableDecimal. The out flag of that one call is then copied
            // to WochenarbeitszeitSpecified.
            var arbeitszeit = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit
                                  {
                                      Wochenarbeitszeit = PersonalVersion.Daten("WoechAZ").ToNullableDecimal(out isWochenarbeitszeit)
                                  };
            arbeitszeit.WochenarbeitszeitSpecified = isWochenarbeitszeit;

            return (T) arbeitszeit;
        }
    }
}
