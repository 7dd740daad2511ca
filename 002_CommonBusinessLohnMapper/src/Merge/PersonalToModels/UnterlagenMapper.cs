/*
 * Builds sixteen boolean merge entries, one per document flag in the employee's Unterlagen record,
 * all in the GroupIdUnterlagen group. Each value is the external record's flag, passed to ToObject
 * together with the matching Specified flag. The slot after that value is null, and no entry looks
 * up an XSD simple type. The constructor replaces null records with empty instances so every flag
 * can be read, and Map returns the list MapLazy builds anew. The order of the list fixes the order
 * in which the entries reach the caller.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;
using System.Linq;
using Unterlagen = Common.Business.Lohn.Data.Contract.PersonalKundeMandantArbeitnehmerUnterlagen;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    /// <summary>
    /// T must be a reference type that is an IEnumerable&lt;MergeModel&gt;; the result is produced
    /// through an as-cast at the end of MapLazy.
    /// </summary>
    internal class UnterlagenMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
    {
        /// <summary>
        /// External and internal document records; the constructor makes sure neither is null.
        /// </summary>
        private PersonalKundeMandantArbeitnehmerUnterlagen _extern;
        private PersonalKundeMandantArbeitnehmerUnterlagen _intern;

        /// <summary>
        /// Stores the two records and passes modelId and the XSD provider on to the base mapper,
        /// which exposes them as ModelId and PersonalXsdDataProvider.
        /// </summary>
        internal UnterlagenMapper(
         string modelId,
         PersonalKundeMandantArbeitnehmerUnterlagen unterlagenExtern,
         PersonalKundeMandantArbeitnehmerUnterlagen unterlagenIntern,
         IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        { 
            _extern = unterlagenExtern;
            _intern = unterlagenIntern;

            // An empty instance stands in for a missing external record, so the sixteen flag reads
            // and their Specified companions below cannot throw a NullReferenceException.
            if (_extern == null)
            {
                _extern = new PersonalKundeMandantArbeitnehmerUnterlagen();
            }

            // The internal record gets the same substitution, so both fields hold an instance
            // whatever the caller passed.
            if (_intern == null)
            {
                _intern = new PersonalKundeMandantArbeitnehmerUnterlagen();
            }
        }

        /// <summary>
        /// nameof on the alias yields "Unterlagen". With ModelId "U", the first entry gets the keys
        /// "U.lohnsteuerabzug" and "Unterlagen.lohnsteuerabzug".
        /// </summary>
        protected override string PersonalPropertyName => nameof(Unterlagen);

        /// <summary>
        /// Map and MapLazy give the same result, and each call allocates a new list, so callers can
        /// modify what they receive without affecting later calls.
        /// </summary>
        public override T Map()
        {
            return MapLazy();
        }

        /// <summary>
        /// Builds the list fresh from the current contents of _extern, so flags changed on that
        /// record after construction show up in the next call.
        /// </summary>
        public override T MapLazy()
        {
            // Most entries take their key suffix from nameof of the property, so renaming a
            // property also renames its keys. Basisabsicherung and Versorgungswerk instead use
            // capitalised literals while reading the lower-case fields basisabsicherung and
            // versorgungswerk, so those keys stay fixed and differ in case from the field names.
            // The German texts in the sixth argument are the display labels. To add a document
            // flag, append an entry with the same eight arguments, reading the flag together with
            // its own Specified property.
            var enumerable = new List<MergeModel>
            {
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.lohnsteuerabzug)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.lohnsteuerabzug)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Bescheinigung für den Lohnsteuerabzug",
                    _extern.lohnsteuerabzug.ToObject(_extern.lohnsteuerabzugSpecified),
                    null
                ),        
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.vwlvertrag)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.vwlvertrag)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "VWL-Vertrag",
                    _extern.vwlvertrag.ToObject(_extern.vwlvertragSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.altersvorsorgevertrag)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.altersvorsorgevertrag)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Altersvorsorgevertrag",
                    _extern.altersvorsorgevertrag.ToObject(_extern.altersvorsorgevertragSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.pfaendungsverfuegung)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.pfaendungsverfuegung)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Pfändungsverfügung",
                    _extern.pfaendungsverfuegung.ToObject(_extern.pfaendungsverfuegungSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.geburtsnachweis)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.geburtsnachweis)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Geburtsnachweis Kind",
                    _extern.geburtsnachweis.ToObject(_extern.geburtsnachweisSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.bescheinigungGesKasse)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.bescheinigungGesKasse)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Mitgliedsbescheinigung gesetzliche Krankenkasse",
                    _extern.bescheinigungGesKasse.ToObject(_extern.bescheinigungGesKasseSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.beitragPrivKasse)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.beitragPrivKasse)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Beitragsbescheinigung private KV",
                    _extern.beitragPrivKasse.ToObject(_extern.beitragPrivKasseSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.Basisabsicherung",
                    $"{PersonalPropertyName}.Basisabsicherung",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Bescheinigung Basisabsicherung private KV",
                    _extern.basisabsicherung.ToObject(_extern.basisabsicherungSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.Versorgungswerk",
                    $"{PersonalPropertyName}.Versorgungswerk",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Mitgliedsbescheinigung Versorgungswerk",
                    _extern.versorgungswerk.ToObject(_extern.versorgungswerkSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.befreiungRv)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.befreiungRv)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Befreiungsbescheinigung RV",
                    _extern.befreiungRv.ToObject(_extern.befreiungRvSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.verdienstabrechnung)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.verdienstabrechnung)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Verdienstabrechnungen bei weiteren Beschäftigungen",
                    _extern.verdienstabrechnung.ToObject(_extern.verdienstabrechnungSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.immatrikulation)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.immatrikulation)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Immatrikulationsbescheinigung",
                    _extern.immatrikulation.ToObject(_extern.immatrikulationSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.arbeitserlaubnis)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.arbeitserlaubnis)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Arbeitserlaubnis",
                    _extern.arbeitserlaubnis.ToObject(_extern.arbeitserlaubnisSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.aufenthaltsgenehmigung)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.aufenthaltsgenehmigung)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Aufenthaltsgenehmigung",
                    _extern.aufenthaltsgenehmigung.ToObject(_extern.aufenthaltsgenehmigungSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.schwerbehindertenausweis)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.schwerbehindertenausweis)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Schwerbehindertenausweis",
                    _extern.schwerbehindertenausweis.ToObject(_extern.schwerbehindertenausweisSpecified),
                    null
                ),
                new MergeModel(
                    $"{ModelId}.{nameof(Unterlagen.arbeitsvertrag)}",
                    $"{PersonalPropertyName}.{nameof(Unterlagen.arbeitsvertrag)}",
                    null,
                    typeof(bool),
                    Constants.Groups.GroupIdUnterlagen,
                    "Arbeitsvertrag",
                    _extern.arbeitsvertrag.ToObject(_extern.arbeitsvertragSpecified),
                    null
                )
            };
            // AsEnumerable keeps the same list instance, and the as-cast returns null when T is a
            // type the List<MergeModel> cannot be converted to.
            return enumerable.AsEnumerable<MergeModel>() as T;
        }
    }
}
