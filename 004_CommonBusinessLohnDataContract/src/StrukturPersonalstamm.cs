#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Struktur {
        
        private string monatsabschlussIdField;

        private System.Nullable<System.DateTime> aktuellerMonatField;
        
        private bool aktuellerMonatFieldSpecified;

        private StrukturPersonalstamm personalstammField;
        
        private StrukturGehaltsblaetter gehaltsblaetterField;
        
        private StrukturZeiten zeitenField;

        [XmlIgnore]
        public string DirectoryPath { get; set; }

        [XmlIgnore]
        public System.Nullable<System.Guid> OfficeManagerEntryId { get; set; }

        [XmlIgnore]
        public System.DateTime Erstellt { get; set; }

        [XmlIgnore]
        public bool SetIgnored { get; set; }

        [XmlIgnore]
        public bool IsInProgress { get; set; }

        [XmlIgnore]
        public string Typ { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MonatsabschlussId {
            get {
                return this.monatsabschlussIdField;
            }
            set {
                this.monatsabschlussIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> AktuellerMonat {
            get {
                return this.aktuellerMonatField;
            }
            set {
                this.aktuellerMonatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktuellerMonatSpecified {
            get {
                return this.aktuellerMonatFieldSpecified;
            }
            set {
                this.aktuellerMonatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public StrukturPersonalstamm Personalstamm {
            get {
                return this.personalstammField;
            }
            set {
                this.personalstammField = value;
            }
        }
        
        /// <remarks/>
        public StrukturGehaltsblaetter Gehaltsblaetter {
            get {
                return this.gehaltsblaetterField;
            }
            set {
                this.gehaltsblaetterField = value;
            }
        }
        
        /// <remarks/>
        public StrukturZeiten Zeiten {
            get {
                return this.zeitenField;
            }
            set {
                this.zeitenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class StrukturPersonalstamm {
        
        DateiCType[] neueMitarbeiterField;

        [XmlElement("NeueMitarbeiter")]
        public DateiCType[] NeueMitarbeiter
        {
            get
            {
                return this.neueMitarbeiterField;
            }
            set
            {
                this.neueMitarbeiterField = value;
            }
        }

        DateiCType[] geaenderteMitarbeiterField;

        [XmlElement("GeaenderteMitarbeiter")]
        public DateiCType[] GeaenderteMitarbeiter {
            get {
                return this.geaenderteMitarbeiterField;
            }
            set {
                this.geaenderteMitarbeiterField = value;
            }
        }
    }
}

#pragma warning restore 1591
