namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Lizenz des Lohnportals, die der Aufrufer in die LohnFirma übernimmt
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PredefinedLicense
    {
        /// <remarks/>
        Basis,

        /// <remarks/>
        Standard,

        /// <remarks/>
        Premium,
    }
}
