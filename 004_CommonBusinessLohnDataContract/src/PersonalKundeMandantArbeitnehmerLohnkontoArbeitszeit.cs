namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit {
        
        private System.Nullable<decimal> wochenarbeitszeitField;
        
        private bool wochenarbeitszeitFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Wochenarbeitszeit {
            get {
                return this.wochenarbeitszeitField;
            }
            set {
                this.wochenarbeitszeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WochenarbeitszeitSpecified {
            get {
                return this.wochenarbeitszeitFieldSpecified;
            }
            set {
                this.wochenarbeitszeitFieldSpecified = value;
            }
        }
    }
}
