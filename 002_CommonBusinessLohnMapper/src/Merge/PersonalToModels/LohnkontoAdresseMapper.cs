/*
 * Maps the postal address of a payroll account into five merge rows, each pairing the external
 * with the internal value of one field. The constructor replaces a null address with an empty one
 * so MapLazy can read every field. Four string fields go straight into the rows; the country is an
 * enumeration whose value is turned into its text through the XSD simple type before it is stored.
 * Map and MapLazy give the same list.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class LohnkontoAdresseMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private AdresseCType _extern;
        private AdresseCType _intern;

        #region Constructors
        internal LohnkontoAdresseMapper(string modelId,
                                 AdresseCType adresseExtern,
                                 AdresseCType adresseIntern,
                                 IPersonalXsdDataProvider personalXsdDataProvider) :
                                     base(modelId, personalXsdDataProvider)
        {
            _extern = adresseExtern;
            _intern = adresseIntern;

            // An absent address becomes an empty AdresseCType, so every row is still built and
            // that side just carries empty values.
            if (_extern == null)
            {
                _extern = new AdresseCType();
            }
            if (_intern == null)
            {
                _intern = new AdresseCType();
            }
        }
        #endregion Constructors
        #region IMapper Members

        protected override string PersonalPropertyName
        {
            get
            {
                // Parent element name for the XSD lookups below, so each field's simple type is
                // searched under Adresse.
                return "Adresse";
            }
        }

        public override T Map()
        {
            // No nested mapper exists here, so Map adds nothing to MapLazy.
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The string fields are copied as they stand, null included, external value before
            // internal value; each id is ModelId, a dot and the element name, e.g.
            // "M.Postleitzahl".
            var result = new List<MergeModel>
                           {
                               new MergeModel(string.Format("{0}.{1}",ModelId,"StrasseHausnummer"),
                                              "StrasseHausnummer",
                                              "Strasse",
                                              typeof(string),
                                              Constants.Groups.GroupIdPers1,
                                              "Straße",
                                              _extern.StrasseHausnummer,
                                              _intern.StrasseHausnummer,
                                              this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "StrasseHausnummer")),
                               new MergeModel(string.Format("{0}.{1}",ModelId,"Adresszusatz"),
                                              "Adresszusatz",
                                              "Anschriftzusatz",
                                              typeof(string),
                                              Constants.Groups.GroupIdPers1,
                                              "Anschriftenzusatz",
                                              _extern.Adresszusatz,
                                              _intern.Adresszusatz,
                                              this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Adresszusatz")),

                               new MergeModel(string.Format("{0}.{1}",ModelId,"Postleitzahl"),
                                              "Postleitzahl",
                                              "PLZ",
                                              typeof(string),
                                              Constants.Groups.GroupIdPers1,
                                              "PLZ",
                                              _extern.Postleitzahl,
                                              _intern.Postleitzahl,
                                              this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Postleitzahl")),

                              new MergeModel(string.Format("{0}.{1}",ModelId,"Ort"),
                                             "Ort",
                                             "Ort",
                                             typeof(string),
                                             Constants.Groups.GroupIdPers1,
                                             "Ort",
                                              _extern.Ort,
                                              _intern.Ort,
                                             this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Ort")),
                                               
                           };

            // The country simple type is fetched first because it is needed to turn both
            // enumeration values into text, not only to be attached to the row.
            var xsdSimpleType = this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Land");
            // Each side's Land value goes through ToValue with its Specified flag, then
            // GetEnumerationText on the simple type; if no simple type is found, the
            // null-conditional leaves both values null instead of throwing.
            result.Add(new MergeModel(string.Format("{0}.{1}", ModelId, "Land"),
                                          "Land",
                                          "Nation",
                                          typeof(LaenderkennzeichenSType),
                                          Constants.Groups.GroupIdPers1,
                                          "Nation",
                                          xsdSimpleType?.GetEnumerationText(_extern.Land.ToValue(_extern.LandSpecified)),
                                          xsdSimpleType?.GetEnumerationText(_intern.Land.ToValue(_intern.LandSpecified)),
                                          this.PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Land")));

            // AsEnumerable keeps the same list; the cast to T succeeds only when T is a type a
            // List<MergeModel> converts to, such as IEnumerable<MergeModel>.
            return (T)result.AsEnumerable();
        }
        #endregion IMapper Members
    }
}
