namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Beitragsgruppe Arbeitslosenversicherung:
    /// 0 	kein Beitrag
    /// 1 	voller Beitrag
    /// 2 	halber Beitrag
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum AvSchluesselSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
