#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoErfassung {
        
        [XmlIgnore]
        public int Position { get; set; }

        private string idField;
        
        private string modellfeldField;
        
        private decimal betragField;

        private decimal wertField;
        
        private bool wertFieldSpecified;

        private long lohnartField;

        private string lohnartBezeichnungField;
        
        private System.DateTime beginnField;

        private bool beginnFieldSpecified;
        
        private System.DateTime endeField;

        private bool endeFieldSpecified;

        private string zyklusField;
        
        private string kostenstelleField;
        
        private string kostentraegerField;
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
       
        /// <remarks/>
        public string Modellfeld {
            get {
                return this.modellfeldField;
            }
            set {
                this.modellfeldField = value;
            }
        }
        
        /// <remarks/>
        public decimal Betrag {
            get {
                return this.betragField;
            }
            set {
                this.betragField = value;
            }
        }
        
        /// <remarks/>
        public decimal Wert {
            get {
                return this.wertField;
            }
            set {
                this.wertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WertSpecified {
            get {
                return this.wertFieldSpecified;
            }
            set {
                this.wertFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long Lohnart {
            get {
                return this.lohnartField;
            }
            set {
                this.lohnartField = value;
            }
        }

        /// <remarks/>
        public string LohnartBezeichnung {
            get {
                return lohnartBezeichnungField;
            }
            set {
                this.lohnartBezeichnungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Beginn {
            get {
                return this.beginnField;
            }
            set {
                this.beginnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeginnSpecified {
            get {
                return this.beginnFieldSpecified;
            }
            set {
                this.beginnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Ende {
            get {
                return this.endeField;
            }
            set {
                this.endeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndeSpecified {
            get {
                return this.endeFieldSpecified;
            }
            set {
                this.endeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Zyklus {
            get {
                return this.zyklusField;
            }
            set {
                this.zyklusField = value;
            }
        }
        
        /// <remarks/>
        public string Kostenstelle {
            get {
                return this.kostenstelleField;
            }
            set {
                this.kostenstelleField = value;
            }
        }
        
        /// <remarks/>
        public string Kostentraeger {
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
