/*
 * Models an XSD complex type whose content is a sequence.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public class XsdComplexType : XsdType
    {
        public XsdComplexType(XsdObject parent) : base(parent)
        { }

        public XsdSequence Sequence { get; set; }
    }

}
