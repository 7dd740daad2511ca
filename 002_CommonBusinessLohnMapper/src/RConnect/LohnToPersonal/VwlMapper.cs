/*
 * Binds a position once in the constructor and offers helpers that read the VWL* fields at that
 * position, returning text or converted amounts and dates. It also owns a VwlBankverbindungMapper
 * for the same position, which Bankverbindung runs on demand.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Gemeinsames der VWL-Verträge 1 bis 3: die Lohnfelder an der Position des Vertrags.
    /// </summary>
    internal abstract class VwlMapper<T> : LohnToPersonalMapper<T>
    {
        /// <summary>
        /// This is built once per VwlMapper with the same position, so the bank data always belongs
        /// to the contract's position.
        /// </summary>
        private VwlBankverbindungMapper<BankverbindungCType> _bankverbindungMapper;

        internal VwlMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider, int position) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            Position = position;
            _bankverbindungMapper = new VwlBankverbindungMapper<BankverbindungCType>(mandant, personal, personalVersion, personalXsdDataProvider, position);
        }

        protected int Position { get; }

        protected BankverbindungCType Bankverbindung()
        {
            return _bankverbindungMapper.Map();
        }

        /// <summary>
        /// This overload fills in Position. For example, with Position 3, Daten("VWLBeginn") reads
        /// VWLBeginn at position 3.
        /// </summary>
        protected string Daten(string feld)
        {
            return Daten(feld, Position);
        }

        /// <summary>
        /// Empfaenger and Vertragsnummer read the data again on every access and return raw text.
        /// </summary>
        protected string Empfaenger { get { return Daten("VWLEmpfaenger"); } }

        protected string Vertragsnummer { get { return Daten("VWLVertragsnr"); } }

        /// <summary>
        /// These helpers pass the conversion's out flag through to the caller, which stores it in
        /// the matching Specified property.
        /// </summary>
        protected decimal? Sparbetrag(out bool specified)
        {
            return Daten("VWLSparbetrag").ToNullableDecimal(out specified);
        }

        protected System.DateTime? Zahlungsbeginn(out bool specified)
        {
            return Daten("VWLBeginn").ToNullableDateTime(out specified);
        }

        protected System.DateTime? Zahlungsende(out bool specified)
        {
            return Daten("VWLEnde").ToNullableDateTime(out specified);
        }
    }
}
