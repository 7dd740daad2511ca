namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Nachgelieferte Unterlagen des Arbeitnehmers
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerUnterlagen {
        
        private System.Nullable<bool> lohnsteuerabzugField;
        
        private bool lohnsteuerabzugFieldSpecified;
        
        private System.Nullable<bool> vwlvertragField;
        
        private bool vwlvertragFieldSpecified;
        
        private System.Nullable<bool> altersvorsorgevertragField;
        
        private bool altersvorsorgevertragFieldSpecified;
        
        private System.Nullable<bool> pfaendungsverfuegungField;
        
        private bool pfaendungsverfuegungFieldSpecified;
        
        private System.Nullable<bool> geburtsnachweisField;
        
        private bool geburtsnachweisFieldSpecified;
        
        private System.Nullable<bool> bescheinigungGesKasseField;
        
        private bool bescheinigungGesKasseFieldSpecified;
        
        private System.Nullable<bool> beitragPrivKasseField;
        
        private bool beitragPrivKasseFieldSpecified;
        
        private System.Nullable<bool> basisabsicherungField;
        
        private bool basisabsicherungFieldSpecified;
        
        private System.Nullable<bool> versorgungswerkField;
        
        private bool versorgungswerkFieldSpecified;
        
        private System.Nullable<bool> befreiungRvField;
        
        private bool befreiungRvFieldSpecified;
        
        private System.Nullable<bool> verdienstabrechnungField;
        
        private bool verdienstabrechnungFieldSpecified;
        
        private System.Nullable<bool> immatrikulationField;
        
        private bool immatrikulationFieldSpecified;
        
        private System.Nullable<bool> arbeitserlaubnisField;
        
        private bool arbeitserlaubnisFieldSpecified;
        
        private System.Nullable<bool> aufenthaltsgenehmigungField;
        
        private bool aufenthaltsgenehmigungFieldSpecified;
        
        private System.Nullable<bool> schwerbehindertenausweisField;
        
        private bool schwerbehindertenausweisFieldSpecified;
        
        private System.Nullable<bool> arbeitsvertragField;
        
        private bool arbeitsvertragFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> lohnsteuerabzug {
            get {
                return this.lohnsteuerabzugField;
            }
            set {
                this.lohnsteuerabzugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lohnsteuerabzugSpecified {
            get {
                return this.lohnsteuerabzugFieldSpecified;
            }
            set {
                this.lohnsteuerabzugFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> vwlvertrag {
            get {
                return this.vwlvertragField;
            }
            set {
                this.vwlvertragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vwlvertragSpecified {
            get {
                return this.vwlvertragFieldSpecified;
            }
            set {
                this.vwlvertragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> altersvorsorgevertrag {
            get {
                return this.altersvorsorgevertragField;
            }
            set {
                this.altersvorsorgevertragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool altersvorsorgevertragSpecified {
            get {
                return this.altersvorsorgevertragFieldSpecified;
            }
            set {
                this.altersvorsorgevertragFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pfaendungsverfuegung {
            get {
                return this.pfaendungsverfuegungField;
            }
            set {
                this.pfaendungsverfuegungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfaendungsverfuegungSpecified {
            get {
                return this.pfaendungsverfuegungFieldSpecified;
            }
            set {
                this.pfaendungsverfuegungFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> geburtsnachweis {
            get {
                return this.geburtsnachweisField;
            }
            set {
                this.geburtsnachweisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool geburtsnachweisSpecified {
            get {
                return this.geburtsnachweisFieldSpecified;
            }
            set {
                this.geburtsnachweisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> bescheinigungGesKasse {
            get {
                return this.bescheinigungGesKasseField;
            }
            set {
                this.bescheinigungGesKasseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bescheinigungGesKasseSpecified {
            get {
                return this.bescheinigungGesKasseFieldSpecified;
            }
            set {
                this.bescheinigungGesKasseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> beitragPrivKasse {
            get {
                return this.beitragPrivKasseField;
            }
            set {
                this.beitragPrivKasseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beitragPrivKasseSpecified {
            get {
                return this.beitragPrivKasseFieldSpecified;
            }
            set {
                this.beitragPrivKasseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> basisabsicherung {
            get {
                return this.basisabsicherungField;
            }
            set {
                this.basisabsicherungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basisabsicherungSpecified {
            get {
                return this.basisabsicherungFieldSpecified;
            }
            set {
                this.basisabsicherungFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> versorgungswerk {
            get {
                return this.versorgungswerkField;
            }
            set {
                this.versorgungswerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versorgungswerkSpecified {
            get {
                return this.versorgungswerkFieldSpecified;
            }
            set {
                this.versorgungswerkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> befreiungRv {
            get {
                return this.befreiungRvField;
            }
            set {
                this.befreiungRvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool befreiungRvSpecified {
            get {
                return this.befreiungRvFieldSpecified;
            }
            set {
                this.befreiungRvFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> verdienstabrechnung {
            get {
                return this.verdienstabrechnungField;
            }
            set {
                this.verdienstabrechnungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verdienstabrechnungSpecified {
            get {
                return this.verdienstabrechnungFieldSpecified;
            }
            set {
                this.verdienstabrechnungFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> immatrikulation {
            get {
                return this.immatrikulationField;
            }
            set {
                this.immatrikulationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool immatrikulationSpecified {
            get {
                return this.immatrikulationFieldSpecified;
            }
            set {
                this.immatrikulationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> arbeitserlaubnis {
            get {
                return this.arbeitserlaubnisField;
            }
            set {
                this.arbeitserlaubnisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arbeitserlaubnisSpecified {
            get {
                return this.arbeitserlaubnisFieldSpecified;
            }
            set {
                this.arbeitserlaubnisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> aufenthaltsgenehmigung {
            get {
                return this.aufenthaltsgenehmigungField;
            }
            set {
                this.aufenthaltsgenehmigungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aufenthaltsgenehmigungSpecified {
            get {
                return this.aufenthaltsgenehmigungFieldSpecified;
            }
            set {
                this.aufenthaltsgenehmigungFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> schwerbehindertenausweis {
            get {
                return this.schwerbehindertenausweisField;
            }
            set {
                this.schwerbehindertenausweisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool schwerbehindertenausweisSpecified {
            get {
                return this.schwerbehindertenausweisFieldSpecified;
            }
            set {
                this.schwerbehindertenausweisFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> arbeitsvertrag {
            get {
                return this.arbeitsvertragField;
            }
            set {
                this.arbeitsvertragField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arbeitsvertragSpecified {
            get {
                return this.arbeitsvertragFieldSpecified;
            }
            set {
                this.arbeitsvertragFieldSpecified = value;
            }
        }
    }
}
