/*
 * Abstract base for XSD particles, adding nothing beyond annotation support.
 */
namespace Common.Business.Lohn.Data.Contract
{
    public abstract class XsdParticle : XsdAnnotated
    {
        public XsdParticle(XsdObject parent) : base(parent)
        { }
    }

}
