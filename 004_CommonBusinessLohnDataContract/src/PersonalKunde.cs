using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Common.Business.Lohn.Data.Contract
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKunde
    {
        private string idField;

        private PersonalKundeMandant[] mandantField;

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElement("Mandant")]
        public PersonalKundeMandant[] Mandant
        {
            get
            {
                return this.mandantField;
            }
            set
            {
                this.mandantField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandant
    {
        private string idField;

        private string mandantennummerField;

        private PersonalKundeMandantArbeitnehmer[] arbeitnehmerField;

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string Mandantennummer
        {
            get
            {
                return this.mandantennummerField;
            }
            set
            {
                this.mandantennummerField = value;
            }
        }

        [XmlElement("Arbeitnehmer")]
        public PersonalKundeMandantArbeitnehmer[] Arbeitnehmer
        {
            get
            {
                return this.arbeitnehmerField;
            }
            set
            {
                this.arbeitnehmerField = value;
            }
        }
    }
}
