/*
 * Builds a KasseCType from RVKasseBetrNr and RVMitgliedsnr, both copied as text. There are no
 * nested parts, so Map returns MapLazy's result.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Versorgungswerk (Rentenversicherung): Betriebsnummer und Nummer.
    /// </summary>
    internal class SvDatenVersorgungswerkMapper<T> : LohnToPersonalMapper<T> where T : KasseCType
    {
        internal SvDatenVersorgungswerkMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // A plain KasseCType is always created, so the cast to T works only when T is
            // KasseCType itself.
            return (T) new KasseCType
                           {
                               Betriebsnummer = PersonalVersion.Daten("RVKasseBetrNr"),
                               Nummer = PersonalVersion.Daten("RVMitgliedsnr")
                           };
        }
    }
}
