namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoSvDaten {
        
        private string svNummerField;
        
        private System.Nullable<bool> svNummerUnbekanntField;
        
        private bool svNummerUnbekanntFieldSpecified;
        
        private PersonengruppeSType personengruppeField;
        
        private bool personengruppeFieldSpecified;
        
        private string taetigkeitField;
        
        private string taetigkeitBezeichnungField;
        
        private SchulabschlussSType schulabschlussField;
        
        private bool schulabschlussFieldSpecified;
        
        private BerufsausbildungSType berufsausbildungField;
        
        private bool berufsausbildungFieldSpecified;
        
        private ArbeitnehmerueberlassungSType arbeitnehmerueberlassungField;
        
        private bool arbeitnehmerueberlassungFieldSpecified;
        
        private VertragsformSType vertragsformField;
        
        private bool vertragsformFieldSpecified;
        
        private StatuskennzeichenSType statuskennzeichenField;
        
        private bool statuskennzeichenFieldSpecified;
        
        private KasseCType krankenkasseField;
        
        private KasseCType versorgungswerkField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung krankenversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung rentenversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung pflegeversicherungField;
        
        public string SvNummer {
            get {
                return this.svNummerField;
            }
            set {
                this.svNummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SvNummerUnbekannt {
            get {
                return this.svNummerUnbekanntField;
            }
            set {
                this.svNummerUnbekanntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SvNummerUnbekanntSpecified {
            get {
                return this.svNummerUnbekanntFieldSpecified;
            }
            set {
                this.svNummerUnbekanntFieldSpecified = value;
            }
        }
        
        public PersonengruppeSType Personengruppe {
            get {
                return this.personengruppeField;
            }
            set {
                this.personengruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonengruppeSpecified {
            get {
                return this.personengruppeFieldSpecified;
            }
            set {
                this.personengruppeFieldSpecified = value;
            }
        }
        
        public string Taetigkeit {
            get {
                return this.taetigkeitField;
            }
            set {
                this.taetigkeitField = value;
            }
        }
        
        public string TaetigkeitBezeichnung {
            get {
                return this.taetigkeitBezeichnungField;
            }
            set {
                this.taetigkeitBezeichnungField = value;
            }
        }
        
        public SchulabschlussSType Schulabschluss {
            get {
                return this.schulabschlussField;
            }
            set {
                this.schulabschlussField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchulabschlussSpecified {
            get {
                return this.schulabschlussFieldSpecified;
            }
            set {
                this.schulabschlussFieldSpecified = value;
            }
        }
        
        public BerufsausbildungSType Berufsausbildung {
            get {
                return this.berufsausbildungField;
            }
            set {
                this.berufsausbildungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BerufsausbildungSpecified {
            get {
                return this.berufsausbildungFieldSpecified;
            }
            set {
                this.berufsausbildungFieldSpecified = value;
            }
        }
        
        public ArbeitnehmerueberlassungSType Arbeitnehmerueberlassung {
            get {
                return this.arbeitnehmerueberlassungField;
            }
            set {
                this.arbeitnehmerueberlassungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitnehmerueberlassungSpecified {
            get {
                return this.arbeitnehmerueberlassungFieldSpecified;
            }
            set {
                this.arbeitnehmerueberlassungFieldSpecified = value;
            }
        }
        
        public VertragsformSType Vertragsform {
            get {
                return this.vertragsformField;
            }
            set {
                this.vertragsformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VertragsformSpecified {
            get {
                return this.vertragsformFieldSpecified;
            }
            set {
                this.vertragsformFieldSpecified = value;
            }
        }
        
        public StatuskennzeichenSType Statuskennzeichen {
            get {
                return this.statuskennzeichenField;
            }
            set {
                this.statuskennzeichenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatuskennzeichenSpecified {
            get {
                return this.statuskennzeichenFieldSpecified;
            }
            set {
                this.statuskennzeichenFieldSpecified = value;
            }
        }
        
        public KasseCType Krankenkasse {
            get {
                return this.krankenkasseField;
            }
            set {
                this.krankenkasseField = value;
            }
        }
        
        public KasseCType Versorgungswerk {
            get {
                return this.versorgungswerkField;
            }
            set {
                this.versorgungswerkField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung Krankenversicherung {
            get {
                return this.krankenversicherungField;
            }
            set {
                this.krankenversicherungField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung Rentenversicherung {
            get {
                return this.rentenversicherungField;
            }
            set {
                this.rentenversicherungField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung Arbeitslosenversicherung {
            get {
                return this.arbeitslosenversicherungField;
            }
            set {
                this.arbeitslosenversicherungField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung Pflegeversicherung {
            get {
                return this.pflegeversicherungField;
            }
            set {
                this.pflegeversicherungField = value;
            }
        }
    }
}
