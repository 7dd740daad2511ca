namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung {
        
        private AvSchluesselSType avSchluesselField;
        
        private bool avSchluesselFieldSpecified;
        
        public AvSchluesselSType AvSchluessel {
            get {
                return this.avSchluesselField;
            }
            set {
                this.avSchluesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvSchluesselSpecified {
            get {
                return this.avSchluesselFieldSpecified;
            }
            set {
                this.avSchluesselFieldSpecified = value;
            }
        }
    }
}
