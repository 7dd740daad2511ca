/*
 * Annotation node under an XSD object; a lone Documentations entry supplies enumeration display
 * text.
 */
using System.Collections.Generic;

namespace Common.Business.Lohn.Data.Contract
{
    public class XsdAnnotation : XsdObject
    {
        public XsdAnnotation(XsdObject parent) : base(parent) { }

        public IEnumerable<XsdAppInfo> AppInfos { get; set; }

        public IEnumerable<XsdDocumentation> Documentations { get; set; }
    }
}
