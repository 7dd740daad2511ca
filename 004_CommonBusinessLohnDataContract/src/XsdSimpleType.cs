/*
 * Simple-type node whose enumeration lookups translate between enumeration values and their
 * display texts. They delegate to the type's own Restriction only; unlike the facet getters,
 * restrictions of base types are not consulted.
 */
using System.Collections.Generic;

namespace Common.Business.Lohn.Data.Contract
{
    public partial class XsdSimpleType : XsdType
    {
        public XsdSimpleType(XsdObject parent) : base(parent) { }

        /// <summary>
        /// Gets or sets the XSD SimpleTypeRestriction.
        /// </summary>
        public XsdSimpleTypeRestriction Restriction { get; set; }

        /// <summary>
        /// Blank input or a missing Restriction yields null before any lookup; the restriction does
        /// the matching, case-insensitively.
        /// </summary>
        public string GetEnumerationText(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;

            if (this.Restriction == null)
                return null;

            return this.Restriction.GetEnumerationText(value);
        }

        public IEnumerable<string> GetEnumerationTexts()
        {
            if (this.Restriction == null)
                return null;

            return this.Restriction.GetEnumerationTexts();
        }

        public string GetEnumerationValue(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;

            if (this.Restriction == null)
                return null;

            return this.Restriction.GetEnumerationValue(text);
        }
    }
}
