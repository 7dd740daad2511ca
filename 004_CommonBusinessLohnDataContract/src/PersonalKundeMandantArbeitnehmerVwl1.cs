namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerVwl1 {
        
        private string vertragsnummerField;
        
        private string empfaengerField;
        
        private System.Nullable<decimal> sparbetragField;
        
        private bool sparbetragFieldSpecified;
        
        private System.Nullable<System.DateTime> zahlungsbeginnField;
        
        private bool zahlungsbeginnFieldSpecified;
        
        private System.Nullable<System.DateTime> zahlungsendeField;
        
        private bool zahlungsendeFieldSpecified;
        
        private BankverbindungCType bankverbindungField;
        
        /// <remarks/>
        public string Vertragsnummer {
            get {
                return this.vertragsnummerField;
            }
            set {
                this.vertragsnummerField = value;
            }
        }
        
        /// <remarks/>
        public string Empfaenger {
            get {
                return this.empfaengerField;
            }
            set {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Sparbetrag {
            get {
                return this.sparbetragField;
            }
            set {
                this.sparbetragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SparbetragSpecified {
            get {
                return this.sparbetragFieldSpecified;
            }
            set {
                this.sparbetragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsbeginn {
            get {
                return this.zahlungsbeginnField;
            }
            set {
                this.zahlungsbeginnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsbeginnSpecified {
            get {
                return this.zahlungsbeginnFieldSpecified;
            }
            set {
                this.zahlungsbeginnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Zahlungsende {
            get {
                return this.zahlungsendeField;
            }
            set {
                this.zahlungsendeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsendeSpecified {
            get {
                return this.zahlungsendeFieldSpecified;
            }
            set {
                this.zahlungsendeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
    }
}
