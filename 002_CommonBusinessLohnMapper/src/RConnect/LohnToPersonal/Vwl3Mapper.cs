/*
 * Builds the Vwl3 contract the same way as the Vwl1 mapper, only at position 3. MapLazy fills the
 * text, amount and date fields with flags, and Map adds the Bankverbindung.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class Vwl3Mapper<T> : VwlMapper<T> where T : PersonalKundeMandantArbeitnehmerVwl3
    {
        /// <summary>
        /// Passing 3 binds every VwlMapper field read, and the bank mapper, to position 3.
        /// </summary>
        internal Vwl3Mapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider, 3)
        {
        }

        public override T Map()
        {
            // Map builds on MapLazy and only attaches Bankverbindung, which is read through the
            // position-3 bank mapper.
            var vwl = (PersonalKundeMandantArbeitnehmerVwl3)MapLazy();
            vwl.Bankverbindung = Bankverbindung();

            return (T) vwl;
        }

        public override T MapLazy()
        {
            bool isSparbetrag, isZahlungsbeginn, isZahlungsende;
            var vwl = new PersonalKundeMandantArbeitnehmerVwl3
                          {
                              Empfaenger = Empfaenger,
                              Vertragsnummer = Vertragsnummer,
                              Sparbetrag = Sparbetrag(out isSparbetrag),
                              Zahlungsbeginn = Zahlungsbeginn(out isZahlungsbeginn),
                              Zahlungsende = Zahlungsende(out isZahlungsende)
                          };
            // The flags are copied after construction from the out values that the helper calls
            // set inside the initializer.
            vwl.SparbetragSpecified = isSparbetrag;
            vwl.ZahlungsbeginnSpecified = isZahlungsbeginn;
            vwl.ZahlungsendeSpecified = isZahlungsende;

            return (T) vwl;
        }
    }
}
