namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Teil-Feature des Lohnportals, das der Aufrufer in die LohnFirma übernimmt
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PredefinedFeature
    {
        /// <remarks/>
        Lohnvorerfassung,

        /// <remarks/>
        Sofortmeldung,

        /// <remarks/>
        Personalfragebogen,
    }
}
