/*
 * Base for XSD model nodes that may carry an optional annotation.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public abstract class XsdAnnotated : XsdObject
    {
        public XsdAnnotated(XsdObject parent) : base(parent)
        { }

        public XsdAnnotation Annotation { get; set; }
    }

}
