namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung {
        
        private PvSchluesselSType pvSchluesselField;
        
        private bool pvSchluesselFieldSpecified;
        
        private System.Nullable<bool> elterneigenschaftField;
        
        private bool elterneigenschaftFieldSpecified;
        
        private System.Nullable<decimal> basisabsicherungField;
        
        private bool basisabsicherungFieldSpecified;
        
        private System.Nullable<decimal> pvPrvGesamtbeitragField;
        
        private bool pvPrvGesamtbeitragFieldSpecified;
        
        /// <remarks/>
        public PvSchluesselSType PvSchluessel {
            get {
                return this.pvSchluesselField;
            }
            set {
                this.pvSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvSchluesselSpecified {
            get {
                return this.pvSchluesselFieldSpecified;
            }
            set {
                this.pvSchluesselFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Elterneigenschaft {
            get {
                return this.elterneigenschaftField;
            }
            set {
                this.elterneigenschaftField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElterneigenschaftSpecified {
            get {
                return this.elterneigenschaftFieldSpecified;
            }
            set {
                this.elterneigenschaftFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Basisabsicherung {
            get {
                return this.basisabsicherungField;
            }
            set {
                this.basisabsicherungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasisabsicherungSpecified {
            get {
                return this.basisabsicherungFieldSpecified;
            }
            set {
                this.basisabsicherungFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PvPrvGesamtbeitrag {
            get {
                return this.pvPrvGesamtbeitragField;
            }
            set {
                this.pvPrvGesamtbeitragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvPrvGesamtbeitragSpecified {
            get {
                return this.pvPrvGesamtbeitragFieldSpecified;
            }
            set {
                this.pvPrvGesamtbeitragFieldSpecified = value;
            }
        }
    }
}
