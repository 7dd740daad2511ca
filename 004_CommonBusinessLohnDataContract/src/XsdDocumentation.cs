/*
 * Holds XSD documentation text and language; country-code lookups read its Text.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public class XsdDocumentation : XsdObject
    {
        public XsdDocumentation(XsdObject parent) : base(parent)
        { }

        public string Language { get; set; }

        public string Text { get; set; }
    }
}
