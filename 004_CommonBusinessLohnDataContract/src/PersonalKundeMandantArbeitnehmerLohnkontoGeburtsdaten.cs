namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten {
        
        private GeschlechtSType geschlechtField;
        
        private bool geschlechtFieldSpecified;
        
        private System.Nullable<System.DateTime> geburtsdatumField;
        
        private bool geburtsdatumFieldSpecified;
        
        private System.Nullable<bool> geburtsdatumUnbekanntField;
        
        private bool geburtsdatumUnbekanntFieldSpecified;
        
        private string geburtsnameField;
        
        private NamenszusatzSType geburtsnamenszusatzField;
        
        private bool geburtsnamenszusatzFieldSpecified;
        
        private VorsatzwortSType geburtsvorsatzwortField;
        
        private bool geburtsvorsatzwortFieldSpecified;
        
        private string geburtsortField;
        
        private LaenderkennzeichenSType geburtslandField;
        
        private bool geburtslandFieldSpecified;
        
        public GeschlechtSType Geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeschlechtSpecified {
            get {
                return this.geschlechtFieldSpecified;
            }
            set {
                this.geschlechtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsdatumSpecified {
            get {
                return this.geburtsdatumFieldSpecified;
            }
            set {
                this.geburtsdatumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> GeburtsdatumUnbekannt {
            get {
                return this.geburtsdatumUnbekanntField;
            }
            set {
                this.geburtsdatumUnbekanntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsdatumUnbekanntSpecified {
            get {
                return this.geburtsdatumUnbekanntFieldSpecified;
            }
            set {
                this.geburtsdatumUnbekanntFieldSpecified = value;
            }
        }
        
        public string Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        public NamenszusatzSType Geburtsnamenszusatz {
            get {
                return this.geburtsnamenszusatzField;
            }
            set {
                this.geburtsnamenszusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsnamenszusatzSpecified {
            get {
                return this.geburtsnamenszusatzFieldSpecified;
            }
            set {
                this.geburtsnamenszusatzFieldSpecified = value;
            }
        }
        
        public VorsatzwortSType Geburtsvorsatzwort {
            get {
                return this.geburtsvorsatzwortField;
            }
            set {
                this.geburtsvorsatzwortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtsvorsatzwortSpecified {
            get {
                return this.geburtsvorsatzwortFieldSpecified;
            }
            set {
                this.geburtsvorsatzwortFieldSpecified = value;
            }
        }
        
        public string Geburtsort {
            get {
                return this.geburtsortField;
            }
            set {
                this.geburtsortField = value;
            }
        }
        
        public LaenderkennzeichenSType Geburtsland {
            get {
                return this.geburtslandField;
            }
            set {
                this.geburtslandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeburtslandSpecified {
            get {
                return this.geburtslandFieldSpecified;
            }
            set {
                this.geburtslandFieldSpecified = value;
            }
        }
    }
}
