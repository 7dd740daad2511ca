namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoUrlaub {
        
        private System.Nullable<decimal> urlaubsanspruchField;
        
        private bool urlaubsanspruchFieldSpecified;
        
        private System.Nullable<decimal> sonderurlaubField;
        
        private bool sonderurlaubFieldSpecified;
        
        private System.Nullable<decimal> urlaubLfdJahrField;
        
        private bool urlaubLfdJahrFieldSpecified;
        
        private System.Nullable<decimal> urlaubVorjahrField;
        
        private bool urlaubVorjahrFieldSpecified;
        
        private System.Nullable<decimal> urlaubErhaltenField;
        
        private bool urlaubErhaltenFieldSpecified;
        
        private System.Nullable<decimal> resturlaubField;
        
        private bool resturlaubFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Urlaubsanspruch {
            get {
                return this.urlaubsanspruchField;
            }
            set {
                this.urlaubsanspruchField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubsanspruchSpecified {
            get {
                return this.urlaubsanspruchFieldSpecified;
            }
            set {
                this.urlaubsanspruchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sonderurlaub {
            get {
                return this.sonderurlaubField;
            }
            set {
                this.sonderurlaubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SonderurlaubSpecified {
            get {
                return this.sonderurlaubFieldSpecified;
            }
            set {
                this.sonderurlaubFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubLfdJahr {
            get {
                return this.urlaubLfdJahrField;
            }
            set {
                this.urlaubLfdJahrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubLfdJahrSpecified {
            get {
                return this.urlaubLfdJahrFieldSpecified;
            }
            set {
                this.urlaubLfdJahrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubVorjahr {
            get {
                return this.urlaubVorjahrField;
            }
            set {
                this.urlaubVorjahrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubVorjahrSpecified {
            get {
                return this.urlaubVorjahrFieldSpecified;
            }
            set {
                this.urlaubVorjahrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UrlaubErhalten {
            get {
                return this.urlaubErhaltenField;
            }
            set {
                this.urlaubErhaltenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UrlaubErhaltenSpecified {
            get {
                return this.urlaubErhaltenFieldSpecified;
            }
            set {
                this.urlaubErhaltenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Resturlaub {
            get {
                return this.resturlaubField;
            }
            set {
                this.resturlaubField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResturlaubSpecified {
            get {
                return this.resturlaubFieldSpecified;
            }
            set {
                this.resturlaubFieldSpecified = value;
            }
        }
    }
}
