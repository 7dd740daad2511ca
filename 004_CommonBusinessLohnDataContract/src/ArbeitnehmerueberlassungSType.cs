namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Arbeitnehmerüberlassung (Tätigkeitsschlüssel, 8. Stelle):
    /// 1 	nein
    /// 2 	ja
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum ArbeitnehmerueberlassungSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
