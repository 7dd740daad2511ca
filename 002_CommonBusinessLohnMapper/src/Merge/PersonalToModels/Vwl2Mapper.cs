/*
 * Maps the Vwl2 data of an employee into merge rows, each holding the external and the internal
 * value of one field. The position 2 drives the group id and is passed into every row and into a
 * nested bank-account mapper built in the constructor from the Bankverbindung of both sides.
 * MapLazy yields only the five contract rows; Map appends the four bank rows after them, so the
 * full result holds nine rows in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class Vwl2Mapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Built once in the constructor and run only by Map, never by MapLazy.
        /// </summary>
        private VwlBankverbindungMapper<IEnumerable<MergeModel>> _bankverbindungMapper;
        private PersonalKundeMandantArbeitnehmerVwl2 _extern;
        private PersonalKundeMandantArbeitnehmerVwl2 _intern;
        /// <summary>
        /// Fixed at 2 for this class; the field initializer runs before the constructor body, so
        /// the value is already set when it is handed to the bank mapper.
        /// </summary>
        private int _position = 2;

        #region Constructors
        internal Vwl2Mapper(string modelId,
                            PersonalKundeMandantArbeitnehmerVwl2 vwlExtern,
                            PersonalKundeMandantArbeitnehmerVwl2 vwlIntern,
                            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = vwlExtern;
            _intern = vwlIntern;

            // A null side becomes an empty instance before the bank mapper is built, so reading
            // Bankverbindung below cannot throw; that nested value may still be null, which the
            // bank mapper replaces in the same way.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerVwl2();
            }
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerVwl2();
            }

            // The bank mapper gets the same ModelId, so its ids sit next to these rows, e.g.
            // "M.Bic" beside "M.Vertragsnummer", and the same position, so it derives the same
            // group id.
            _bankverbindungMapper = new VwlBankverbindungMapper<IEnumerable<MergeModel>>(ModelId,
                                                                                 _extern.Bankverbindung,
                                                                                 _intern.Bankverbindung,
                                                                                     personalXsdDataProvider,
                                                                                     _position);
        }
        #endregion Constructors

        #region IMapper Members

        protected override string PersonalPropertyName
        {
            get
            {
                // Parent element name for the XSD lookups in MapLazy; the bank mapper searches
                // under its own name Bankverbindung.
                return "Vwl2";
            }
        }

        public override T Map()
        {
            // ToList copies the lazy rows into a new list so the bank rows can be appended after
            // them; the contract rows come first.
            var result = MapLazy().ToList();
            result.AddRange(_bankverbindungMapper.Map());
            // The cast to T holds only when T is a type a List<MergeModel> converts to, such as
            // IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }

        public override T MapLazy()
        {
            // Rows are added in a fixed order: Empfaenger, Vertragsnummer, Sparbetrag,
            // Zahlungsbeginn, Zahlungsende. Each row also takes the position as an extra argument
            // after the two name strings.
            var result = new List<MergeModel>();

            // The group id is derived from the position, so all five rows share it and the bank
            // mapper, given the same position, gets the same group.
            var groupId = Constants.Groups.GetVwlGroupId(_position);

            //1. Empfänger
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Empfaenger"),
                                      "Empfaenger",
                                      "VWLEmpfaenger",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "Empfänger",
                                      _extern.Empfaenger,
                                      _intern.Empfaenger,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Empfaenger")));

            //2. Vertragsnummer
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Vertragsnummer"),
                                      "Vertragsnummer",
                                      "VWLVertragsnr",
                                      _position,
                                      typeof(string),
                                      groupId,
                                      "Vertragsnummer",
                                      _extern.Vertragsnummer,
                                      _intern.Vertragsnummer,
                                      this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Vertragsnummer")));

            //3. Spar-/Überweisungsbetrag
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Sparbetrag"),
                                      "Sparbetrag",
                                      "VWLSparbetrag",
                                      _position,
                                      typeof(decimal),
                                      groupId,
                                      "Spar-/Überweisungsbetrag",
                                     _extern.Sparbetrag.ToObject(_extern.SparbetragSpecified),
                                     _intern.Sparbetrag.ToObject(_intern.SparbetragSpecified),
                                     this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Sparbetrag")));

            //4. Beginn der Zahlung
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Zahlungsbeginn"),
                                     "Zahlungsbeginn",
                                     "VWLBeginn",
                                     _position,
                                     typeof(DateTime),
                                     groupId,
                                     "Beginn der Zahlung",
                                    _extern.Zahlungsbeginn.ToObject(_extern.ZahlungsbeginnSpecified),
                                    _intern.Zahlungsbeginn.ToObject(_intern.ZahlungsbeginnSpecified),
                                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Zahlungsbeginn")));

            //5. Ende der Zahlung
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Zahlungsende"),
                                     "Zahlungsende",
                                     "VWLEnde",
                                     _position,
                                    typeof(DateTime),
                                    groupId,
                                    "Ende der Zahlung",
                                    _extern.Zahlungsende.ToObject(_extern.ZahlungsendeSpecified),
                                    _intern.Zahlungsende.ToObject(_intern.ZahlungsendeSpecified),
                                    this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Zahlungsende")));

            // Strings went in as they stand, while Sparbetrag and both dates went with their
            // Specified flag, because a value type alone can't show a missing element.
            return (T)result.AsEnumerable();
        }
        #endregion IMapper Members
    }
}
