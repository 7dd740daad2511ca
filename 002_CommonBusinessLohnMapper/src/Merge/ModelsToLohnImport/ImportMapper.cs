/*
 * Turns a list of merge models into a flat sequence of Import entries, each holding a name, a
 * value and optionally a group id or position. MapLazy first writes four header entries from the
 * constructor arguments. It then walks the models, drops those CanBeModelImported rejects, and
 * hands each remaining one to an AddAs helper chosen by its exact runtime Type. Each helper
 * formats ValueUse as text and picks the Import constructor from ImportGroupId and ImportPosition.
 * Map just calls MapLazy, and nothing is cached, so every call builds a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToLohnImport
{
    /// <summary>
    /// T must be a type that the List&lt;Import&gt; built in MapLazy can be cast to, such as
    /// IEnumerable&lt;Import&gt;; any other collection type compiles but fails at runtime at the
    /// final cast.
    /// </summary>
    internal class ImportMapper<T> : ModelsToImportMapper<T> where T : IEnumerable<Import>
    {
        /// <summary>
        /// Header values fixed at construction; in this order they are the first four entries of
        /// every non-empty result.
        /// </summary>
        private DateTime? _abrechnungsMonat = null;
        private uint _mandantenNr;
        private string _networkMemberId = null;
        private string _sofortmeldung = null;

        /// <summary>
        /// Passes null as the model id to the base; nothing in this class reads ModelId, because
        /// entries are keyed by ImportName instead.
        /// </summary>
        internal ImportMapper(uint mandantenNr, string networkMemberId, DateTime? abrechnungsMonat, string sofortmeldung, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
          : base(null, models, personalXsdDataProvider)
        {
            _mandantenNr = mandantenNr;
            _networkMemberId = networkMemberId;
            _abrechnungsMonat = abrechnungsMonat;
            _sofortmeldung = sofortmeldung;
        }

        protected override string PersonalPropertyName
        {
            get { return null; }
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // A null or empty model list yields default(T), which is null for the reference types
            // T can be, so not even header entries come back. A non-empty list whose models are
            // all filtered out still returns the four header entries.
            if (Models == null)
            {
                return default(T);
            }

            if (Models.Count() == 0)
            {
                return default(T);
            }

            var imports = new List<Import>();

            // The client number is written as plain decimal text, e.g. 1234 becomes "1234". The
            // month goes through ToYearMonthString, and it and the other two headers then pass
            // through IsNullOrWhiteSpaceToEmpty.
            imports.Add(new Import("Firma", $"{_mandantenNr}"));
            imports.Add(new Import("AbrMonat", _abrechnungsMonat.ToYearMonthString().IsNullOrWhiteSpaceToEmpty()));
            imports.Add(new Import("NetworkmemberId", _networkMemberId.IsNullOrWhiteSpaceToEmpty()));
            imports.Add(new Import("Sofortmeldung", _sofortmeldung.IsNullOrWhiteSpaceToEmpty()));

            foreach (var model in Models)
            {
                if (CanBeModelImported(model))
                {
                    // Types are matched by exact equality, so e.g. int, long or Nullable<decimal>
                    // reaches the final else and throws NotImplementedException, and the entries
                    // collected so far are lost.
                    if (model.Type.Equals(typeof(uint)))
                    {
                        AddAsUInt(imports, model);
                    }
                    else if (model.Type.Equals(typeof(string)))
                    {
                        AddAsString(imports, model);
                    }
                    else if (model.Type.Equals(typeof(DateTime)))
                    {
                        AddAsDate(imports, model);
                    }
                    else if (model.Type.Equals(typeof(decimal)))
                    {
                        // Lohnsteuerfaktor is matched case-insensitively on Name, not ImportName.
                        // It is the only decimal formatted by ToDecimalString3; every other
                        // decimal uses ToDecimalString.
                        if (model.Name.Equals("Lohnsteuerfaktor", StringComparison.OrdinalIgnoreCase))
                        {
                            AddAsDecimal3(imports, model);
                        }
                        else
                        {
                            AddAsDecimal(imports, model);
                        }
                    }
                    else if (model.Type.Equals(typeof(bool)))
                    {
                        AddAsBoolean(imports, model);
                    }
                    else if (model.Type.Equals(typeof(Enum)) || model.Type.BaseType.Equals(typeof(Enum)))
                    {
                        // Reached for a model typed as System.Enum itself or as any concrete enum,
                        // since System.Enum is the BaseType of every enum.
                        AddAsEnum(imports, model);
                    }
                    else
                    {
                        throw new NotImplementedException("model.Type");
                    }
                }
            }

            // AsEnumerable returns the same List reference typed as IEnumerable<Import>, so this
            // cast succeeds only when List<Import> is assignable to T.
            return (T)imports.AsEnumerable();
        }

        /// <summary>
        /// Every AddAs helper branches the same way. A non-empty ImportGroupId wins; otherwise
        /// ImportPosition -1 means no position, and any other position is passed on. For example,
        /// group "" with position 3 uses the positional constructor. A null list or model adds
        /// nothing.
        /// </summary>
        private void AddAsBoolean(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.ToBitString().IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.ToBitString().IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.ToBitString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        private void AddAsDate(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDateString().IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDateString().IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDateString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        private void AddAsDecimal(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString().IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString().IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        private void AddAsDecimal3(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString3().IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString3().IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString3().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        /// <summary>
        /// Two enums are special-cased by Name, and unlike every other branch they ignore
        /// ImportGroupId and ImportPosition. All other enums go through GetEnumerationValue and the
        /// usual group or position branching.
        /// </summary>
        private void AddAsEnum(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            // Geburtsland also requires Type to be exactly LaenderkennzeichenSType. A Geburtsland
            // model of any other type falls through to the generic branch at the end.
            if (!string.IsNullOrWhiteSpace(model.Name) &&
                model.Name.Equals("Geburtsland", StringComparison.OrdinalIgnoreCase) &&
                model.Type == typeof(LaenderkennzeichenSType))
            {
                // A null value is written as an explicit empty entry. A non-null value adds
                // nothing at all if it fails to parse, has no
                // LaenderkennzeichenXsdSimpleTypeRestriction, or maps to LaenderschluesselUnknown.
                if (model.ValueUse != null)
                {
                    if (model.SimpleType != null && model.SimpleType.Restriction != null)
                    {
                        var xsdSimpleTypeRestriction = model.SimpleType.Restriction as LaenderkennzeichenXsdSimpleTypeRestriction;

                        if (xsdSimpleTypeRestriction != null)
                        {
                            var laenderkennzeichen = model.ValueUse.ToLaenderkennzeichenSType(model.Name, PersonalXsdDataProvider, out bool _parsed);

                            if (_parsed)
                            {
                                var laenderschluessel = xsdSimpleTypeRestriction.GetLaenderschluesselAsInt(laenderkennzeichen);

                                if (laenderschluessel != Laenderkennzeichen.LaenderschluesselUnknown)
                                {
                                    imports.Add(new Import(model.ImportName, $"{laenderschluessel}"));
                                }
                            }
                        }
                    }
                }
                else
                {
                    imports.Add(new Import(model.ImportName, string.Empty));
                }
            }
            else if (!string.IsNullOrWhiteSpace(model.Name) &&
                     model.Name.Equals("Hauptbeschaeftigung", StringComparison.OrdinalIgnoreCase))
            {
                // An unparsable value adds no entry. Item maps to an empty value, Item2 to "1" and
                // Item1 to "0"; any other member leaves personalPropertyValue null and is skipped.
                var hBKennzeichen = GetEnumerationValue(model).ToEnum<HauptbeschaeftigungSType>(out bool _parsed);
                if (_parsed)
                {
                    string personalPropertyValue = null;
                    switch (hBKennzeichen)
                    {
                        case HauptbeschaeftigungSType.Item:
                            personalPropertyValue = string.Empty;
                            break;
                        case HauptbeschaeftigungSType.Item2:
                            personalPropertyValue = "1";
                            break;
                        case HauptbeschaeftigungSType.Item1:
                            personalPropertyValue = "0";
                            break;
                    }

                    if (personalPropertyValue != null)
                    {
                        imports.Add(new Import(model.ImportName, personalPropertyValue));
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(model.ImportGroupId))
                    imports.Add(new Import(model.ImportName, GetEnumerationValue(model).IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
                else if (model.ImportPosition == -1)
                    imports.Add(new Import(model.ImportName, GetEnumerationValue(model).IsNullOrWhiteSpaceToEmpty()));
                else
                    imports.Add(new Import(model.ImportName, GetEnumerationValue(model).IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
            }
        }

        private void AddAsString(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        private void AddAsUInt(IList<Import> imports, MergeModel model)
        {
            if (imports == null || model == null) return;

            if (!string.IsNullOrEmpty(model.ImportGroupId))
                imports.Add(new Import(model.ImportName, model.ValueUse.ToUIntString().IsNullOrWhiteSpaceToEmpty(), model.ImportGroupId));
            else if (model.ImportPosition == -1)
                imports.Add(new Import(model.ImportName, model.ValueUse.ToUIntString().IsNullOrWhiteSpaceToEmpty()));
            else
                imports.Add(new Import(model.ImportName, model.ValueUse.ToUIntString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
        }

        /// <summary>
        /// Runs before type dispatch, so excluded models never reach the unsupported-type
        /// exception. A blank ImportName excludes the model, as does KVKasseBez, RVKasseBez or
        /// KindId in any letter case.
        /// </summary>
        private bool CanBeModelImported(MergeModel model)
        {
            if (model == null) return false;

            if (string.IsNullOrWhiteSpace(model.ImportName)) return false;
            if (model.ImportName.Equals("KVKasseBez", StringComparison.OrdinalIgnoreCase)) return false;
            if (model.ImportName.Equals("RVKasseBez", StringComparison.OrdinalIgnoreCase)) return false;
            if (model.ImportName.Equals("KindId", StringComparison.OrdinalIgnoreCase)) return false;

            return true;
        }
    }
}
