namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public partial class PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung {
        
        private string kostenstellenummerField;
        
        private string kostentraegernummerField;
        
        /// <remarks/>
        public string Kostenstellenummer {
            get {
                return this.kostenstellenummerField;
            }
            set {
                this.kostenstellenummerField = value;
            }
        }
        
        /// <remarks/>
        public string Kostentraegernummer {
            get {
                return this.kostentraegernummerField;
            }
            set {
                this.kostentraegernummerField = value;
            }
        }
    }
}
