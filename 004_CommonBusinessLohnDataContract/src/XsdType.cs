/*
 * Abstract base for named XSD types, with annotation and parent link.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public abstract class XsdType : XsdAnnotated
    {
        public XsdType(XsdObject parent) : base(parent)
        { }

        public string Name { get; set; }
    }

}
