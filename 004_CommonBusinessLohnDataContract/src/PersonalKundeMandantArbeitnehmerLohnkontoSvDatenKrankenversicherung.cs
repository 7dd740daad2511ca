namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung {
        
        private KvSchluesselSType kvSchluesselField;
        
        private bool kvSchluesselFieldSpecified;
        
        private System.Nullable<decimal> basisabsicherungField;
        
        private bool basisabsicherungFieldSpecified;
        
        private System.Nullable<decimal> kvPrvGesamtbeitragField;
        
        private bool kvPrvGesamtbeitragFieldSpecified;
        
        public KvSchluesselSType KvSchluessel {
            get {
                return this.kvSchluesselField;
            }
            set {
                this.kvSchluesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvSchluesselSpecified {
            get {
                return this.kvSchluesselFieldSpecified;
            }
            set {
                this.kvSchluesselFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Basisabsicherung {
            get {
                return this.basisabsicherungField;
            }
            set {
                this.basisabsicherungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisabsicherungSpecified {
            get {
                return this.basisabsicherungFieldSpecified;
            }
            set {
                this.basisabsicherungFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> KvPrvGesamtbeitrag {
            get {
                return this.kvPrvGesamtbeitragField;
            }
            set {
                this.kvPrvGesamtbeitragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvPrvGesamtbeitragSpecified {
            get {
                return this.kvPrvGesamtbeitragFieldSpecified;
            }
            set {
                this.kvPrvGesamtbeitragFieldSpecified = value;
            }
        }
    }
}
