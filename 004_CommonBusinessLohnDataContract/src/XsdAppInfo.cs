/*
 * Holds an XSD appinfo node: its source and text, plus parent link.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public class XsdAppInfo : XsdObject
    {
        public XsdAppInfo(XsdObject parent) : base(parent)
        { }

        public string Source { get; set; }

        public string Text { get; set; }
    }
}
