#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.telrovo.com/staffandtimes/costaccounting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="https://www.telrovo.com/staffandtimes/costaccounting", IsNullable=false)]
    public partial class Kostenrechnung {
        
        private Element[] kostenstellenField;
        
        private Element[] kostentraegerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Element", IsNullable=false)]
        public Element[] Kostenstellen {
            get {
                return this.kostenstellenField;
            }
            set {
                this.kostenstellenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Element", IsNullable=false)]
        public Element[] Kostentraeger {
            get {
                return this.kostentraegerField;
            }
            set {
                this.kostentraegerField = value;
            }
        }
    }
}

#pragma warning restore 1591
