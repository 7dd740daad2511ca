/*
 * Turns an external and an internal bank-connection record into five merge entries, one per field,
 * each pairing the external value with the internal value. The constructor replaces missing
 * records, and MapLazy builds the list on demand. Each entry's schema type is looked up in the
 * data provider under the "Bankverbindung" element.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class
        LohnkontoBankverbindungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private BankverbindungCType _extern;
        private BankverbindungCType _intern;

        internal LohnkontoBankverbindungMapper(string modelId, BankverbindungCType bankverbindungExtern,
            BankverbindungCType bankverbindungIntern, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId,
            personalXsdDataProvider)
        {
            _extern = bankverbindungExtern;
            _intern = bankverbindungIntern;

            // A null record on either side is replaced by a new BankverbindungCType, so MapLazy
            // can read its properties without null checks; that side then supplies whatever a
            // fresh instance holds.
            if (_extern == null) _extern = new BankverbindungCType();

            if (_intern == null) _intern = new BankverbindungCType();
        }

        /// <summary>
        /// Every schema lookup below passes this as the parent element name, so each field's simple
        /// type is resolved within the bank-connection element.
        /// </summary>
        protected override string PersonalPropertyName => "Bankverbindung";

        /// <summary>
        /// Forwards to MapLazy, so both build a new list on every call and no entries are shared
        /// between calls.
        /// </summary>
        public override T Map() => MapLazy();

        /// <summary>
        /// AsEnumerable keeps the same List object, which is then cast to T; the cast succeeds only
        /// when a List&lt;MergeModel&gt; converts to T, such as IEnumerable&lt;MergeModel&gt;, and
        /// otherwise throws InvalidCastException at run time.
        /// </summary>
        public override T MapLazy() => (T)new List<MergeModel>
        {
            // Ids join ModelId and the property name, so ModelId "Lk1" gives "Lk1.Bankleitzahl";
            // all five entries are strings in the Zv group.
            new MergeModel(
                $"{ModelId}.{nameof(BankverbindungCType.Bankleitzahl)}", nameof(BankverbindungCType.Bankleitzahl),
                "ANBLZ", typeof(string), Constants.Groups.GroupIdZv, "Bankleitzahl", _extern.Bankleitzahl, _intern.Bankleitzahl,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(BankverbindungCType.Bankleitzahl))),
            new MergeModel(
                $"{ModelId}.{nameof(BankverbindungCType.Kontonummer)}", nameof(BankverbindungCType.Kontonummer),
                "ANKontonr", typeof(string), Constants.Groups.GroupIdZv, "Kontonummer", _extern.Kontonummer, _intern.Kontonummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(BankverbindungCType.Kontonummer))),
            new MergeModel(
                $"{ModelId}.{nameof(BankverbindungCType.Iban)}", nameof(BankverbindungCType.Iban), "ANIBAN",
                typeof(string), Constants.Groups.GroupIdZv, "IBAN", _extern.Iban, _intern.Iban,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(BankverbindungCType.Iban))),
            new MergeModel(
                $"{ModelId}.{nameof(BankverbindungCType.Bic)}", nameof(BankverbindungCType.Bic), "ANSWIFTBIC",
                typeof(string), Constants.Groups.GroupIdZv, "SWIFT-BIC", _extern.Bic, _intern.Bic,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(BankverbindungCType.Bic))),
            new MergeModel(
                $"{ModelId}.{nameof(BankverbindungCType.Kontoinhaber)}", nameof(BankverbindungCType.Kontoinhaber),
                "ANKontoinhaber", typeof(string), Constants.Groups.GroupIdZv, "Kontoinhaber", _extern.Kontoinhaber, _intern.Kontoinhaber,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName,
                    nameof(BankverbindungCType.Kontoinhaber)))
        }.AsEnumerable();
    }
}
