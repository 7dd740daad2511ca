/*
 * Fills the employee's payroll bank connection, but only when the stored payout type converts to
 * BANK. In that case BIC, IBAN and account holder are read, and the bank code and account number
 * are read only when no IBAN is present. For any other or unconvertible payout type, every field
 * is set to an empty string.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class LohnkontoBankverbindungMapper<T> : LohnToPersonalMapper<T> where T : BankverbindungCType
    {
        internal LohnkontoBankverbindungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var bankverbindung = new BankverbindungCType();

            bool isAuszahlungsart;
            // The success flag is checked before the value. An unconvertible payout type therefore
            // never counts as BANK, even if the returned default happens to equal BANK.
            var auszahlungsart = PersonalVersion.Daten("ZahlungsartPZ").ToEnum<AuszahlungsartSType>(out isAuszahlungsart);
            if (isAuszahlungsart && auszahlungsart == AuszahlungsartSType.BANK)
            {
                bankverbindung.Bic = PersonalVersion.Daten("ANSWIFTBIC");
                // Spaces are stripped, so "DE00 1234" becomes "DE001234". The emptiness test that
                // follows therefore treats an IBAN made only of spaces as missing.
                bankverbindung.Iban = PersonalVersion.Daten("ANIBAN").Replace(" ", string.Empty);

                // Bankleitzahl & Kontonummer == IBAN/ BIC !!!
                if (string.IsNullOrEmpty(bankverbindung.Iban))
                {
                    // Bank code and account number are only a fallback for accounts without an
                    // IBAN.
                    bankverbindung.Bankleitzahl = PersonalVersion.Daten("ANBLZ");
                    bankverbindung.Kontonummer = PersonalVersion.Daten("ANKontonr");
                }
                else
                {
                    // bei der Verwendung von „IBAN“ muss BLZ/KONTO leer gelassen werden, ansonsten ist das Element zu füllen.
                    bankverbindung.Bankleitzahl = string.Empty;
                    bankverbindung.Kontonummer = string.Empty;
                }


                // The account holder is filled in both the IBAN case and the fallback case.
                bankverbindung.Kontoinhaber = PersonalVersion.Daten("ANKontoinhaber");
            }
            else
            {
                // The non-bank case sets empty strings rather than leaving the fields null.
                bankverbindung.Bic = string.Empty;
                bankverbindung.Iban = string.Empty;
                bankverbindung.Bankleitzahl = string.Empty;
                bankverbindung.Kontonummer = string.Empty;
                bankverbindung.Kontoinhaber = string.Empty;
            }

            return (T) bankverbindung;
        }
    }
}
