namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Höchster allgemeinbildender Schulabschluss (Tätigkeitsschlüssel, 6. Stelle):
    /// 1 	ohne Schulabschluss
    /// 2 	Haupt-/Volksschulabschluss
    /// 3 	Mittlere Reife oder gleichwertiger Abschluss
    /// 4 	Abitur/Fachabitur
    /// 9 	Abschluss unbekannt
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum SchulabschlussSType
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

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
}
