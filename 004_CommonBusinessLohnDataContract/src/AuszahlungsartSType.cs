namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Auszahlungsart des Nettolohns (Bankueberweisung, Bargeld)
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum AuszahlungsartSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        BANK,

        /// <remarks/>
        BAR,
    }
}
