/*
 * Models an XSD sequence as the enumerable of its child elements.
 */
using System.Collections.Generic;

namespace Common.Business.Lohn.Data.Contract
{
    public class XsdSequence : XsdParticle
    {
        public XsdSequence(XsdObject parent) : base(parent)
        { }

        public IEnumerable<XsdElement> Elements { get; set; }
    }

}
