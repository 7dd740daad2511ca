#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class StrukturZeiten {
        
        DateiCType[] erfassteStundenField;

        [System.Xml.Serialization.XmlElementAttribute("ErfassteStunden")]
        public DateiCType[] ErfassteStunden
        {
            set
            {
                erfassteStundenField = value;
            }
            get
            {
                return this.erfassteStundenField;
            }
        }
        DateiCType[] erfassteStundenNeueMitarbeiterField;

        [System.Xml.Serialization.XmlElementAttribute("ErfassteStundenNeueMitarbeiter")]
        public DateiCType[] ErfassteStundenNeueMitarbeiter {
            get {
                return this.erfassteStundenNeueMitarbeiterField;
            }
            set {
                this.erfassteStundenNeueMitarbeiterField = value;
            }
        }
    }
}

#pragma warning restore 1591
