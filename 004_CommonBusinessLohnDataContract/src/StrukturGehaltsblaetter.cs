#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DateiCType {
        
        private DateiCTypeDatei dateiField;
        
        private string[] pdfField;

        /// <remarks/>
        public DateiCTypeDatei Datei {
            get {
                return this.dateiField;
            }
            set {
                this.dateiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Pdf")]
        public string[] Pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DateiCTypeDatei {
        
        private string descriptionField;
        
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class StrukturGehaltsblaetter {
        
        DateiCType[] pendelakteField;
        [XmlElement("Pendelakte")]
        public DateiCType[] Pendelakte
        {
            get {
                return this.pendelakteField;
            }
            set {
                this.pendelakteField = value;
            }

        }
        DateiCType[] geaenderteGehaltsdatenField;
        [System.Xml.Serialization.XmlElementAttribute("GeaenderteGehaltsdaten")]
        public DateiCType[] GeaenderteGehaltsdaten
        {
            get
            {
                return this.geaenderteGehaltsdatenField;
            }
            set
            {
                this.geaenderteGehaltsdatenField = value;
            }
        }

        DateiCType[] gehaltsdatenNeueMitarbeiterField;

        [System.Xml.Serialization.XmlElementAttribute("GehaltsdatenNeueMitarbeiter")]
        public DateiCType[] GehaltsdatenNeueMitarbeiter
        {
            set {
                this.gehaltsdatenNeueMitarbeiterField = value;
            }
            get {
                return this.gehaltsdatenNeueMitarbeiterField;
            }
        }
    }
}

#pragma warning restore 1591
