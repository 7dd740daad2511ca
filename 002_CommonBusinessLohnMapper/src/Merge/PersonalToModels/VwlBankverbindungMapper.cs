/*
 * Maps the bank account of one Vwl block into four merge rows, Bankleitzahl, Kontonummer, Iban and
 * Bic, each pairing the external with the internal string. The Vwl1 to Vwl3 mappers build it and
 * pass their ModelId and position, so these rows share the caller's id prefix and group id. Map
 * and MapLazy return the same list.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class VwlBankverbindungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private BankverbindungCType _extern;
        private BankverbindungCType _intern;
        /// <summary>
        /// The -1 start value is replaced by the constructor argument before any mapping runs.
        /// </summary>
        private int _position = -1;

        #region Constructors
        /// <summary>
        /// position must be the calling Vwl mapper's position; it picks the group id and is stored
        /// in each row.
        /// </summary>
        internal VwlBankverbindungMapper(string modelId,
                            BankverbindungCType bankverbindungExtern,
                            BankverbindungCType bankverbindungIntern,
                            IPersonalXsdDataProvider personalXsdDataProvider,
                            int position)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = bankverbindungExtern;
            _intern = bankverbindungIntern;

            // A missing account on either side becomes an empty BankverbindungCType, so all four
            // rows are still produced, with empty values on that side.
            if (_extern == null)
            {
                _extern = new BankverbindungCType();
            }
            if (_intern == null)
            {
                _intern = new BankverbindungCType();
            }
            _position = position;
        }
        #endregion Constructors

        #region IMapper Members

        protected override string PersonalPropertyName
        {
            get
            {
                // Parent element name for the XSD lookups, so Iban and Bic are searched under
                // Bankverbindung and not under the Vwl block.
                return "Bankverbindung";
            }
        }

        public override T Map()
        {
            // Nothing is nested below the account, so both methods return the same rows.
            return MapLazy();
        }

        public override T MapLazy()
        {
            // Rows keep the order Bankleitzahl, Kontonummer, Iban, Bic; all four are strings
            // passed as they stand, and ids use the caller's ModelId, e.g. "M.Bic", with no
            // Bankverbindung segment.
            var result = new List<MergeModel>();

            // Same derivation as in the calling Vwl mapper, so the account rows fall into the same
            // group as the contract rows.
            var groupId = Constants.Groups.GetVwlGroupId(_position);

            //1. Bankleitzahl
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Bankleitzahl"),
                                      "Bankleitzahl",
                                      "VWLBLZ",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "Bankleitzahl",
                                      _extern.Bankleitzahl,
                                      _intern.Bankleitzahl,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Bankleitzahl")));

            //2. Kontonummer
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Kontonummer"),
                                      "Kontonummer",
                                      "VWLKontonummer",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "Kontonummer",
                                      _extern.Kontonummer,
                                      _intern.Kontonummer,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Kontonummer")));

            //3. IBAN
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Iban"),
                                      "Iban",
                                      "VWLIBAN",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "IBAN",
                                      _extern.Iban,
                                      _intern.Iban,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Iban")));

            //4. SWIFT-BIC
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Bic"),
                                      "Bic",
                                      "VWLSWIFTBIC",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "SWIFT-BIC",
                                      _extern.Bic,
                                      _intern.Bic,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Bic")));

            // The cast holds because the Vwl mappers create this class with T set to
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
        #endregion IMapper Members
    }
}
