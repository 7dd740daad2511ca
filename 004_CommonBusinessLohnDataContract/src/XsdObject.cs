/*
 * Root of the XSD model; every node stores the parent given at construction.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public abstract class XsdObject
    {
        public XsdObject(XsdObject parent)
        {
            Parent = parent;
        }

        public XsdObject Parent { get; set; }
    }

}
