#pragma warning disable 1591

namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema", IsNullable=false)]
    public partial class Personal {

        public const string CurrentVersion = "2015_2";

        private string versionField;

        private PersonalKunde kundeField;

        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public PersonalKunde Kunde {
            get {
                return this.kundeField;
            }
            set {
                this.kundeField = value;
            }
        }
    }
}

#pragma warning restore 1591
