namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten {
        
        private LohnsteuerklasseSType lohnsteuerklasseField;
        
        private bool lohnsteuerklasseFieldSpecified;
        
        private decimal lohnsteuerfaktorField;
        
        private bool lohnsteuerfaktorFieldSpecified;
        
        private KonfessionSType anKonfessionField;
        
        private bool anKonfessionFieldSpecified;
        
        private KonfessionSType egKonfessionField;
        
        private bool egKonfessionFieldSpecified;
        
        private decimal kinderfreibetragField;
        
        private bool kinderfreibetragFieldSpecified;
        
        private System.Nullable<decimal> steuerfreibetragMonatField;
        
        private bool steuerfreibetragMonatFieldSpecified;
        
        private System.Nullable<decimal> steuerfreibetragJahrField;
        
        private bool steuerfreibetragJahrFieldSpecified;
        
        private System.Nullable<bool> isHinzurechnungsbetragField;
        
        private bool isHinzurechnungsbetragFieldSpecified;
        
        private string steuerIDField;
        
        private System.Nullable<bool> beschraenkteEinkommenssteuerField;
        
        private bool beschraenkteEinkommenssteuerFieldSpecified;
        
        private BesondereBesteuerungSType besondereBesteuerungField;
        
        private bool besondereBesteuerungFieldSpecified;
        
        private System.Nullable<bool> abwaelzungPauschalsteuerMinijobField;
        
        private bool abwaelzungPauschalsteuerMinijobFieldSpecified;
        
        public LohnsteuerklasseSType Lohnsteuerklasse {
            get {
                return this.lohnsteuerklasseField;
            }
            set {
                this.lohnsteuerklasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnsteuerklasseSpecified {
            get {
                return this.lohnsteuerklasseFieldSpecified;
            }
            set {
                this.lohnsteuerklasseFieldSpecified = value;
            }
        }
        
        public decimal Lohnsteuerfaktor {
            get {
                return this.lohnsteuerfaktorField;
            }
            set {
                this.lohnsteuerfaktorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnsteuerfaktorSpecified {
            get {
                return this.lohnsteuerfaktorFieldSpecified;
            }
            set {
                this.lohnsteuerfaktorFieldSpecified = value;
            }
        }
        
        public KonfessionSType AnKonfession {
            get {
                return this.anKonfessionField;
            }
            set {
                this.anKonfessionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnKonfessionSpecified {
            get {
                return this.anKonfessionFieldSpecified;
            }
            set {
                this.anKonfessionFieldSpecified = value;
            }
        }
        
        public KonfessionSType EgKonfession {
            get {
                return this.egKonfessionField;
            }
            set {
                this.egKonfessionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EgKonfessionSpecified {
            get {
                return this.egKonfessionFieldSpecified;
            }
            set {
                this.egKonfessionFieldSpecified = value;
            }
        }
        
        public decimal Kinderfreibetrag {
            get {
                return this.kinderfreibetragField;
            }
            set {
                this.kinderfreibetragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KinderfreibetragSpecified {
            get {
                return this.kinderfreibetragFieldSpecified;
            }
            set {
                this.kinderfreibetragFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SteuerfreibetragMonat {
            get {
                return this.steuerfreibetragMonatField;
            }
            set {
                this.steuerfreibetragMonatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerfreibetragMonatSpecified {
            get {
                return this.steuerfreibetragMonatFieldSpecified;
            }
            set {
                this.steuerfreibetragMonatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SteuerfreibetragJahr {
            get {
                return this.steuerfreibetragJahrField;
            }
            set {
                this.steuerfreibetragJahrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SteuerfreibetragJahrSpecified {
            get {
                return this.steuerfreibetragJahrFieldSpecified;
            }
            set {
                this.steuerfreibetragJahrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isHinzurechnungsbetrag {
            get {
                return this.isHinzurechnungsbetragField;
            }
            set {
                this.isHinzurechnungsbetragField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHinzurechnungsbetragSpecified {
            get {
                return this.isHinzurechnungsbetragFieldSpecified;
            }
            set {
                this.isHinzurechnungsbetragFieldSpecified = value;
            }
        }
        
        public string SteuerID {
            get {
                return this.steuerIDField;
            }
            set {
                this.steuerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> BeschraenkteEinkommenssteuer {
            get {
                return this.beschraenkteEinkommenssteuerField;
            }
            set {
                this.beschraenkteEinkommenssteuerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeschraenkteEinkommenssteuerSpecified {
            get {
                return this.beschraenkteEinkommenssteuerFieldSpecified;
            }
            set {
                this.beschraenkteEinkommenssteuerFieldSpecified = value;
            }
        }
        
        public BesondereBesteuerungSType BesondereBesteuerung {
            get {
                return this.besondereBesteuerungField;
            }
            set {
                this.besondereBesteuerungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BesondereBesteuerungSpecified {
            get {
                return this.besondereBesteuerungFieldSpecified;
            }
            set {
                this.besondereBesteuerungFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> AbwaelzungPauschalsteuerMinijob {
            get {
                return this.abwaelzungPauschalsteuerMinijobField;
            }
            set {
                this.abwaelzungPauschalsteuerMinijobField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbwaelzungPauschalsteuerMinijobSpecified {
            get {
                return this.abwaelzungPauschalsteuerMinijobFieldSpecified;
            }
            set {
                this.abwaelzungPauschalsteuerMinijobFieldSpecified = value;
            }
        }
    }
}
