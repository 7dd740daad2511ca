/*
 * An annotated XSD facet; its Value is matched against enum member names.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public class XsdFacet : XsdAnnotated
    {
        public XsdFacet(XsdObject parent) : base(parent)
        { }

        public bool Fixed { get; set; }

        public string Value { get; set; }
    }
}
