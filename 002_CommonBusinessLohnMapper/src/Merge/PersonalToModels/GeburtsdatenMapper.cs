/*
 * Turns a pair of birth-data records, one external and one internal, into a flat sequence of
 * MergeModel entries with one entry per field, so the two values sit side by side under an id that
 * begins with the model id. The constructor stores both records and puts an empty record in place
 * of a missing one, so MapLazy can read every field without null checks. Map adds nothing beyond
 * MapLazy, because this mapper has no child mappers.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// T must be a type that the built List&lt;MergeModel&gt; can be cast to, such as
    /// IEnumerable&lt;MergeModel&gt;; otherwise the cast in MapLazy throws InvalidCastException.
    /// </summary>
    internal class GeburtsdatenMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        /// <summary>
        /// Neither record is null after construction; a missing input becomes a new empty instance
        /// whose fields keep their default values.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten _intern;

        internal GeburtsdatenMapper(string modelId, PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenExtern, PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenIntern, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            this._extern = geburtsdatenExtern;
            this._intern = geburtsdatenIntern;

            // The substitution happens here, before any mapping, so each later field access such
            // as _extern.Geburtsname reads a default value instead of failing.
            if (_extern == null) { _extern = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten(); }
            if (_intern == null) { _intern = new PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten(); }
        }

        /// <summary>
        /// MapLazy in this class does not read this name; every lookup below uses the bare element
        /// name.
        /// </summary>
        protected override string PersonalPropertyName => "Geburtsdaten";

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // Each id is ModelId plus the field name, so modelId "AN1" gives "AN1.Geburtsname".
            // Plain string fields pass through as stored, while optional fields go through
            // ToObject or ToValue together with their Specified flag.
            return (T)new List<MergeModel>
            {
                // Geburtsland uses the ToObject overload that also takes the element name and the
                // XSD provider, and Geschlecht is also passed to GetEnumerationText.
                // GeburtsdatumUnbekannt differs from the other entries: its third name is null, it
                // sits in GroupIdNotAccept, only its external value is set while the internal side
                // is null, and it gets no simple type lookup.
                new MergeModel($"{ModelId}.Geburtsname", "Geburtsname", "GebName", typeof(string), Constants.Groups.GroupIdPers1, "Geburtsname", _extern.Geburtsname, _intern.Geburtsname, PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsname")),
                new MergeModel($"{ModelId}.Geburtsort", "Geburtsort", "GebOrt", typeof(string), Constants.Groups.GroupIdPers1, "Geburtsort", _extern.Geburtsort, _intern.Geburtsort, PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsort")),
                new MergeModel($"{ModelId}.Geburtsland", "Geburtsland", "GebLand", typeof(LaenderkennzeichenSType), Constants.Groups.GroupIdPers1, "Geburtsland", _extern.Geburtsland.ToObject("Geburtsland", PersonalXsdDataProvider, _extern.GeburtslandSpecified), _intern.Geburtsland.ToObject("Geburtsland", PersonalXsdDataProvider, _intern.GeburtslandSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsland")),
                new MergeModel($"{ModelId}.Geburtsdatum", "Geburtsdatum", "GebDatum", typeof(System.DateTime), Constants.Groups.GroupIdPers1, "Geburtsdatum", _extern.Geburtsdatum.ToObject(_extern.GeburtsdatumSpecified), _intern.Geburtsdatum.ToObject(_intern.GeburtsdatumSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsdatum")),
                new MergeModel($"{ModelId}.GeburtsdatumUnbekannt", "GeburtsdatumUnbekannt", null , typeof(bool), Constants.Groups.GroupIdNotAccept, "Geburtstag und Monat unbekannt", _extern.GeburtsdatumUnbekannt.ToObject(_extern.GeburtsdatumUnbekanntSpecified), null),
                new MergeModel($"{ModelId}.Geschlecht", "Geschlecht", "Geschlecht", typeof(GeschlechtSType), Constants.Groups.GroupIdPers1, "Geschlecht", GetEnumerationText("Geschlecht", _extern.Geschlecht.ToValue(_extern.GeschlechtSpecified)), GetEnumerationText("Geschlecht", _intern.Geschlecht.ToValue(_intern.GeschlechtSpecified)), PersonalXsdDataProvider.FindSimpleTypeByElementName("Geschlecht")),
                new MergeModel($"{ModelId}.Geburtsnamenszusatz", "Geburtsnamenszusatz", "GebZusatz", typeof(NamenszusatzSType), Constants.Groups.GroupIdPers1, "Geburtsnamenszusatz", _extern.Geburtsnamenszusatz.ToValue(_extern.GeburtsnamenszusatzSpecified), _intern.Geburtsnamenszusatz.ToValue(_intern.GeburtsnamenszusatzSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsnamenszusatz")),
                new MergeModel($"{ModelId}.Geburtsvorsatzwort", "Geburtsvorsatzwort", "GebVorsatz", typeof(VorsatzwortSType), Constants.Groups.GroupIdPers1, "Geburtsvorsatzwort", _extern.Geburtsvorsatzwort.ToValue(_extern.GeburtsvorsatzwortSpecified), _intern.Geburtsvorsatzwort.ToValue(_intern.GeburtsvorsatzwortSpecified), PersonalXsdDataProvider.FindSimpleTypeByElementName("Geburtsvorsatzwort")),
            }.AsEnumerable();
        }
    }
}
