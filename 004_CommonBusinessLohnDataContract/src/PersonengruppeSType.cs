namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Personengruppenschlüssel (DEÜV):
    /// 101 	Sozialversicherungspflichtig Beschäftigte ohne besondere Merkmale
    /// 102 	Auszubildende ohne besondere Merkmale
    /// 103 	Beschäftigte in Altersteilzeit
    /// 104 	Hausgewerbetreibende
    /// 105 	Praktikanten
    /// 106 	Werkstudenten
    /// 107 	Behinderte Menschen in anerkannten Werkstätten
    /// 108 	Bezieher von Vorruhestandsgeld
    /// 109 	Geringfügig entlohnte Beschäftigte
    /// 110 	Kurzfristig Beschäftigte
    /// 111 	Personen in Einrichtungen der Jugendhilfe oder Berufsbildungswerken
    /// 112 	Mitarbeitende Familienangehörige in der Landwirtschaft
    /// 113 	Nebenerwerbslandwirte
    /// 114 	Nebenerwerbslandwirte, saisonal beschäftigt
    /// 116 	Ausgleichsgeldempfänger nach dem FELEG
    /// 117 	Nicht berufsmäßig unständig Beschäftigte
    /// 118 	Unständig Beschäftigte
    /// 119 	Versicherungsfreie Altersvollrentner und Versorgungsbezieher wegen Alters
    /// 120 	Versicherungspflichtige Altersvollrentner
    /// 121 	Auszubildende mit Entgelt bis zur Geringverdienergrenze
    /// 122 	Auszubildende in einer außerbetrieblichen Einrichtung
    /// 123 	Personen im freiwilligen sozialen oder ökologischen Jahr oder Bundesfreiwilligendienst
    /// 124 	Heimarbeiter ohne Anspruch auf Entgeltfortzahlung
    /// 127 	Saisonarbeitnehmer
    /// 190 	Nur in der Unfallversicherung versicherte Beschäftigte
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PersonengruppeSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("101")]
        Item101,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("102")]
        Item102,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("103")]
        Item103,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("104")]
        Item104,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("105")]
        Item105,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("106")]
        Item106,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("107")]
        Item107,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("108")]
        Item108,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("109")]
        Item109,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111")]
        Item111,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112")]
        Item112,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113")]
        Item113,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("114")]
        Item114,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("116")]
        Item116,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("117")]
        Item117,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("118")]
        Item118,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("119")]
        Item119,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("120")]
        Item120,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("121")]
        Item121,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("124")]
        Item124,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("127")]
        Item127,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("190")]
        Item190,
    }
}
