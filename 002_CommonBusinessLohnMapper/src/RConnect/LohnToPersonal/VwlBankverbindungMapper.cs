/*
 * Maps one VWL bank connection, selected by a position given at construction, so several instances
 * can read the repeated VWL bank entries of one employee. Unlike the payroll bank connection,
 * there is no payout-type check and no IBAN fallback; all four fields are always read.
 */
using System;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class VwlBankverbindungMapper<T> : LohnToPersonalMapper<T> where T : BankverbindungCType
    {
        /// <summary>
        /// Appended after "#" to every field key. For example, position 2 reads VWLIBAN#2.
        /// </summary>
        private int _position;

        internal VwlBankverbindungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider, int position)
            : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _position = position;
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            return (T) new BankverbindungCType
                                    {
                                        // Keys are built with a literal "{0}#{1}" format rather
                                        // than the base Daten helper. The IBAN has its spaces
                                        // removed, and no account holder is set.
                                        Bic = PersonalVersion.Daten(string.Format("{0}#{1}", "VWLSWIFTBIC", _position)),
                                        Iban = PersonalVersion.Daten(string.Format("{0}#{1}", "VWLIBAN", _position)).Replace(" ", string.Empty),
                                        Bankleitzahl = PersonalVersion.Daten(string.Format("{0}#{1}", "VWLBLZ", _position)),
                                        Kontonummer = PersonalVersion.Daten(string.Format("{0}#{1}", "VWLKontonummer", _position))
                                    };
        }
    }
}
