namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung {
        
        private RvSchluesselSType rvSchluesselField;
        
        private bool rvSchluesselFieldSpecified;
        
        private System.Nullable<decimal> rvFrwZusatzzahlungField;
        
        private bool rvFrwZusatzzahlungFieldSpecified;
        
        public RvSchluesselSType RvSchluessel {
            get {
                return this.rvSchluesselField;
            }
            set {
                this.rvSchluesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvSchluesselSpecified {
            get {
                return this.rvSchluesselFieldSpecified;
            }
            set {
                this.rvSchluesselFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RvFrwZusatzzahlung {
            get {
                return this.rvFrwZusatzzahlungField;
            }
            set {
                this.rvFrwZusatzzahlungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvFrwZusatzzahlungSpecified {
            get {
                return this.rvFrwZusatzzahlungFieldSpecified;
            }
            set {
                this.rvFrwZusatzzahlungFieldSpecified = value;
            }
        }
    }
}
