namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Höchster beruflicher Ausbildungsabschluss (Tätigkeitsschlüssel, 7. Stelle):
    /// 1 	ohne beruflichen Ausbildungsabschluss
    /// 2 	Abschluss einer anerkannten Berufsausbildung
    /// 3 	Meister-/Techniker- oder gleichwertiger Fachschulabschluss
    /// 4 	Bachelor
    /// 5 	Diplom/Magister/Master/Staatsexamen
    /// 6 	Promotion
    /// 9 	Abschluss unbekannt
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum BerufsausbildungSType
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
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
}
