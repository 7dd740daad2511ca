/*
 * One restriction step of a simple type. It holds the step's facets and a BaseType link that
 * XsdSimpleType follows to build the restriction chain, and it maps enumeration values to display
 * texts. GetEnumerations builds that map, and the text and value lookups query it in either
 * direction, case-insensitively, returning null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Data.Contract
{
    public class XsdSimpleTypeRestriction : XsdAnnotated
    {
        public XsdSimpleTypeRestriction(XsdSimpleType parent) : base(parent) { }

        public XsdSimpleType BaseType { get; set; }

        public string BaseTypeName { get; set; }

        public IEnumerable<XsdFacet> Enumerations { get; set; }

        public XsdFacet FractionDigits { get; set; }

        public XsdFacet Length { get; set; }

        public XsdFacet MaxExclusive { get; set; }

        public XsdFacet MaxInclusive { get; set; }

        public XsdFacet MaxLength { get; set; }

        public XsdFacet MinExclusive { get; set; }

        public XsdFacet MinInclusive { get; set; }

        public XsdFacet MinLength { get; set; }

        public IEnumerable<XsdFacet> Patterns { get; set; }

        public XsdFacet TotalDigits { get; set; }

        public XsdFacet WhiteSpace { get; set; }

        /// <summary>
        /// Virtual, so derived classes can supply their own map, which every lookup below then
        /// uses.
        /// </summary>
        public virtual IDictionary<string, string> GetEnumerations()
        {
            if (this.Enumerations == null)
                return null;

            if (this.Enumerations.Count() == 0)
                return null;

            IDictionary<string, string> result = new Dictionary<string, string>();

            foreach (XsdFacet enumeration in this.Enumerations)
            {
                KeyValuePair<string, string> keyValuePair;

                // A facet with exactly one documentation entry uses that entry's text; zero or
                // several entries fall back to the value itself. For example, value "01"
                // documented as "Full time" maps 01 to Full time.
                if (enumeration.Annotation != null && enumeration.Annotation.Documentations != null && enumeration.Annotation.Documentations.Count() == 1)
                    keyValuePair = new KeyValuePair<string, string>(enumeration.Value, enumeration.Annotation.Documentations.ElementAt(0).Text);
                else
                    keyValuePair = new KeyValuePair<string, string>(enumeration.Value, enumeration.Value);

                // On duplicate values the first facet wins and later ones are skipped instead of
                // throwing.
                if (!result.ContainsKey(keyValuePair.Key))
                    result.Add(keyValuePair);
            }

            return result;
        }

        public string GetEnumerationText(string value)
        {
            IDictionary<string, string> enumerations = this.GetEnumerations();

            if (enumerations == null)
                return null;

            if (enumerations.Count() == 0)
                return null;

            // No match yields default(KeyValuePair), whose Value is null; entries with blank text
            // are never matched.
            KeyValuePair<string, string> item = enumerations.Where(p => !string.IsNullOrWhiteSpace(p.Value) && p.Key.Equals(value, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return item.Value;
        }

        public IEnumerable<string> GetEnumerationTexts()
        {
            IDictionary<string, string> enumerations = this.GetEnumerations();

            if (enumerations == null)
                return null;

            if (enumerations.Count() == 0)
                return null;

            return enumerations.Values;
        }

        public string GetEnumerationValue(string text)
        {
            IDictionary<string, string> enumerations = this.GetEnumerations();

            if (enumerations == null)
                return null;

            if (enumerations.Count() == 0)
                return null;

            // Reverse lookup: "full time" matches the text "Full time" and returns "01"; when
            // nothing matches, the default pair's null Key is returned.
            KeyValuePair<string, string> item = enumerations.Where(p => !string.IsNullOrWhiteSpace(p.Value) && p.Value.Equals(text, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return item.Key;
        }
    }
}
