/*
 * Builds the Vwl1 contract from the VWL fields at position 1 through VwlMapper's helpers. MapLazy
 * fills Empfaenger, Vertragsnummer, Sparbetrag and the payment dates with their Specified flags.
 * Map adds the Bankverbindung.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class Vwl1Mapper<T> : VwlMapper<T> where T : PersonalKundeMandantArbeitnehmerVwl1
    {
        /// <summary>
        /// The position 1 passed here makes every one-argument Daten call in VwlMapper read
        /// position 1, and the same position goes to the bank mapper.
        /// </summary>
        internal Vwl1Mapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider, 1)
        {
        }

        public override T Map()
        {
            // The Bankverbindung is added only here, so MapLazy results carry no bank data.
            var vwl = (PersonalKundeMandantArbeitnehmerVwl1)MapLazy();
            vwl.Bankverbindung = Bankverbindung();

            return (T) vwl;
        }

        public override T MapLazy()
        {
            bool isSparbetrag, isZahlungsbeginn, isZahlungsende;
            var vwl = new PersonalKundeMandantArbeitnehmerVwl1
                          {
                              Empfaenger = Empfaenger,
                              Vertragsnummer = Vertragsnummer,
                              Sparbetrag = Sparbetrag(out isSparbetrag),
                              Zahlungsbeginn = Zahlungsbeginn(out isZahlungsbeginn),
                              Zahlungsende = Zahlungsende(out isZahlungsende)
                          };
            // Each Specified flag is the out flag of its helper, which comes from converting the
            // VWL field at position 1.
            vwl.SparbetragSpecified = isSparbetrag;
            vwl.ZahlungsbeginnSpecified = isZahlungsbeginn;
            vwl.ZahlungsendeSpecified = isZahlungsende;

            return (T) vwl;
        }
    }
}
