/*
 * Element node of a parsed schema model that holds either an inline SimpleType or a ComplexType.
 * GetSimpleType finds a simple type by name, case-insensitively. For a simple-typed element it
 * checks the element's own name or the type's name. For a complex-typed element it descends into
 * the first matching child of the complex type's Sequence, recursing as needed. It returns null
 * for blank names or when nothing matches.
 */
using System;
using System.Linq;

namespace Common.Business.Lohn.Data.Contract
{
    public class XsdElement : XsdParticle
    {
        public XsdElement(XsdObject parent) : base(parent) { }

        public XsdComplexType ComplexType { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the XSD SimpleType.
        /// </summary>
        public XsdSimpleType SimpleType { get; set; }

        public string TypeName { get; set; }

        public XsdSimpleType GetSimpleType(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            if (this.SimpleType == null && this.ComplexType == null)
                return null;

            // SimpleType takes precedence; a ComplexType set alongside it is never searched.
            if (SimpleType != null)
            {
                if (
                    (!string.IsNullOrWhiteSpace(this.Name) && this.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    ||
                    (!string.IsNullOrWhiteSpace(this.SimpleType.Name) && this.SimpleType.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    )
                    return SimpleType;
                else
                    return null;
            }
            else if (ComplexType != null)
            {
                if (ComplexType.Sequence == null)
                    return null;

                if (ComplexType.Sequence.Elements == null)
                    return null;

                if (ComplexType.Sequence.Elements.Count() == 0)
                    return null;

                XsdElement element = ComplexType.Sequence.Elements
                    .Where(p => p != null && !string.IsNullOrWhiteSpace(p.Name) && p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    .FirstOrDefault();

                if (element == null)
                    return null;

                if (string.IsNullOrWhiteSpace(element.Name))
                    return null;

                if (!element.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    return null;

                // The child receives the same name, so a simple-typed child returns its SimpleType
                // because its own Name already matched; a complex-typed child searches one level
                // deeper.
                return element.GetSimpleType(name);
            }

            return null;
        }
    }
}
