namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung {
        
        private System.Nullable<bool> isSchwerbehindertField;
        
        private bool isSchwerbehindertFieldSpecified;
        
        private SBPersonengruppeSType sbPersonengruppeField;
        
        private bool sbPersonengruppeFieldSpecified;
        
        private SBWochenarbeitszeitSType sbWochenarbeitszeitField;
        
        private bool sbWochenarbeitszeitFieldSpecified;
        
        private DienststelleSType dienststelleField;
        
        private bool dienststelleFieldSpecified;
        
        private string dienststelleSitzField;
        
        private string aktenzeichenField;
        
        private System.Nullable<System.DateTime> sbGueltigAbField;
        
        private bool sbGueltigAbFieldSpecified;
        
        private System.Nullable<System.DateTime> sbGueltigBisField;
        
        private bool sbGueltigBisFieldSpecified;
        
        private System.Nullable<System.DateTime> sbAusbildungsbeginnField;
        
        private bool sbAusbildungsbeginnFieldSpecified;
        
        private System.Nullable<System.DateTime> sbAusbildungsendeField;
        
        private bool sbAusbildungsendeFieldSpecified;
        
        private System.Nullable<decimal> behinderungsgradField;
        
        private bool behinderungsgradFieldSpecified;
        
        private string basisarbeitsplatzField;
        
        private decimal faktorField;
        
        private bool faktorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isSchwerbehindert {
            get {
                return this.isSchwerbehindertField;
            }
            set {
                this.isSchwerbehindertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSchwerbehindertSpecified {
            get {
                return this.isSchwerbehindertFieldSpecified;
            }
            set {
                this.isSchwerbehindertFieldSpecified = value;
            }
        }
        
        public SBPersonengruppeSType SbPersonengruppe {
            get {
                return this.sbPersonengruppeField;
            }
            set {
                this.sbPersonengruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbPersonengruppeSpecified {
            get {
                return this.sbPersonengruppeFieldSpecified;
            }
            set {
                this.sbPersonengruppeFieldSpecified = value;
            }
        }
        
        public SBWochenarbeitszeitSType SbWochenarbeitszeit {
            get {
                return this.sbWochenarbeitszeitField;
            }
            set {
                this.sbWochenarbeitszeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbWochenarbeitszeitSpecified {
            get {
                return this.sbWochenarbeitszeitFieldSpecified;
            }
            set {
                this.sbWochenarbeitszeitFieldSpecified = value;
            }
        }
        
        public DienststelleSType Dienststelle {
            get {
                return this.dienststelleField;
            }
            set {
                this.dienststelleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DienststelleSpecified {
            get {
                return this.dienststelleFieldSpecified;
            }
            set {
                this.dienststelleFieldSpecified = value;
            }
        }
        
        public string DienststelleSitz {
            get {
                return this.dienststelleSitzField;
            }
            set {
                this.dienststelleSitzField = value;
            }
        }
        
        public string Aktenzeichen {
            get {
                return this.aktenzeichenField;
            }
            set {
                this.aktenzeichenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> SbGueltigAb {
            get {
                return this.sbGueltigAbField;
            }
            set {
                this.sbGueltigAbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbGueltigAbSpecified {
            get {
                return this.sbGueltigAbFieldSpecified;
            }
            set {
                this.sbGueltigAbFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> SbGueltigBis {
            get {
                return this.sbGueltigBisField;
            }
            set {
                this.sbGueltigBisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbGueltigBisSpecified {
            get {
                return this.sbGueltigBisFieldSpecified;
            }
            set {
                this.sbGueltigBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> SbAusbildungsbeginn {
            get {
                return this.sbAusbildungsbeginnField;
            }
            set {
                this.sbAusbildungsbeginnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbAusbildungsbeginnSpecified {
            get {
                return this.sbAusbildungsbeginnFieldSpecified;
            }
            set {
                this.sbAusbildungsbeginnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> SbAusbildungsende {
            get {
                return this.sbAusbildungsendeField;
            }
            set {
                this.sbAusbildungsendeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SbAusbildungsendeSpecified {
            get {
                return this.sbAusbildungsendeFieldSpecified;
            }
            set {
                this.sbAusbildungsendeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Behinderungsgrad {
            get {
                return this.behinderungsgradField;
            }
            set {
                this.behinderungsgradField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BehinderungsgradSpecified {
            get {
                return this.behinderungsgradFieldSpecified;
            }
            set {
                this.behinderungsgradFieldSpecified = value;
            }
        }
        
        public string Basisarbeitsplatz {
            get {
                return this.basisarbeitsplatzField;
            }
            set {
                this.basisarbeitsplatzField = value;
            }
        }
        
        public decimal Faktor {
            get {
                return this.faktorField;
            }
            set {
                this.faktorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaktorSpecified {
            get {
                return this.faktorFieldSpecified;
            }
            set {
                this.faktorFieldSpecified = value;
            }
        }
    }
}
