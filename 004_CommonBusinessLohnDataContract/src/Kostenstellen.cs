namespace Common.Business.Lohn.Data.Contract
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://www.payroll-vendor.example/staffandtimes/costaccounting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="https://www.payroll-vendor.example/staffandtimes/costaccounting", IsNullable=false)]
    public class Kostenstellen
    {
        private Element[] elementField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Element")]
        public Element[] Element
        {
            get
            {
                return this.elementField;
            }
            set
            {
                this.elementField = value;
            }
        }
    }
}
