namespace Common.Business.Lohn.Data.Contract
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class LohnFirma
    {
        private LohnFirmaIndivLAPlan indivLAPlanField;

        private string bezeichnung1Field;

        private string bezeichnung2Field;

        private string brancheField;

        private string strasseField;

        private string ortField;

        private string pLZField;

        private string bundeslandField;

        private string landField;

        private string telefonField;

        private string mobiltelefonField;

        private string faxField;

        private string emailField;

        private System.DateTime bearbeitungsmonatField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaIndivLAPlan IndivLAPlan
        {
            get
            {
                return this.indivLAPlanField;
            }
            set
            {
                this.indivLAPlanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung1
        {
            get
            {
                return this.bezeichnung1Field;
            }
            set
            {
                this.bezeichnung1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bezeichnung2
        {
            get
            {
                return this.bezeichnung2Field;
            }
            set
            {
                this.bezeichnung2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Branche
        {
            get
            {
                return this.brancheField;
            }
            set
            {
                this.brancheField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Strasse
        {
            get
            {
                return this.strasseField;
            }
            set
            {
                this.strasseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLZ
        {
            get
            {
                return this.pLZField;
            }
            set
            {
                this.pLZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bundesland
        {
            get
            {
                return this.bundeslandField;
            }
            set
            {
                this.bundeslandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                this.landField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Mobiltelefon
        {
            get
            {
                return this.mobiltelefonField;
            }
            set
            {
                this.mobiltelefonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Fax
        {
            get
            {
                return this.faxField;
            }
            set
            {
                this.faxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime Bearbeitungsmonat
        {
            get
            {
                return this.bearbeitungsmonatField;
            }
            set
            {
                this.bearbeitungsmonatField = value;
            }
        }

        private LohnFirmaWirtschaftsbereich wirtschaftsbereichField;

        private bool wirtschaftsbereichFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaWirtschaftsbereich Wirtschaftsbereich
        {
            get
            {
                return this.wirtschaftsbereichField;
            }
            set
            {
                this.wirtschaftsbereichField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WirtschaftsbereichSpecified
        {
            get
            {
                return this.wirtschaftsbereichFieldSpecified;
            }
            set
            {
                this.wirtschaftsbereichFieldSpecified = value;
            }
        }

        private LohnFirmaLohnprogramm lohnprogrammField;

        private bool lohnprogrammFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaLohnprogramm Lohnprogramm
        {
            get
            {
                return this.lohnprogrammField;
            }
            set
            {
                this.lohnprogrammField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LohnprogrammSpecified
        {
            get
            {
                return this.lohnprogrammFieldSpecified;
            }
            set
            {
                this.lohnprogrammFieldSpecified = value;
            }
        }

        private bool supportsBewegungsdatenForNeueMitarbeiterField;

        private bool supportsBewegungsdatenForNeueMitarbeiterFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool supportsBewegungsdatenForNeueMitarbeiter
        {
            get
            {
                return this.supportsBewegungsdatenForNeueMitarbeiterField;
            }
            set
            {
                this.supportsBewegungsdatenForNeueMitarbeiterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsBewegungsdatenForNeueMitarbeiterSpecified
        {
            get
            {
                return this.supportsBewegungsdatenForNeueMitarbeiterFieldSpecified;
            }
            set
            {
                this.supportsBewegungsdatenForNeueMitarbeiterFieldSpecified = value;
            }
        }

        private LohnFirmaFeature[] featuresField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("feature", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public LohnFirmaFeature[] features
        {
            get
            {
                return this.featuresField;
            }
            set
            {
                this.featuresField = value;
            }
        }

        private bool sofortmeldungSBSField;

        private bool sofortmeldungSBSFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool SofortmeldungSBS
        {
            get
            {
                return this.sofortmeldungSBSField;
            }
            set
            {
                this.sofortmeldungSBSField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SofortmeldungSBSSpecified
        {
            get
            {
                return this.sofortmeldungSBSFieldSpecified;
            }
            set
            {
                this.sofortmeldungSBSFieldSpecified = value;
            }
        }

        private LohnFirmaBetrieb[] betriebField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Betrieb", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaBetrieb[] Betrieb
        {
            get
            {
                return this.betriebField;
            }
            set
            {
                this.betriebField = value;
            }
        }

        private LohnFirmaAnmeldezeitraumLSt anmeldezeitraumLStField;

        private bool anmeldezeitraumLStFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaAnmeldezeitraumLSt AnmeldezeitraumLSt
        {
            get
            {
                return this.anmeldezeitraumLStField;
            }
            set
            {
                this.anmeldezeitraumLStField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnmeldezeitraumLStSpecified
        {
            get
            {
                return this.anmeldezeitraumLStFieldSpecified;
            }
            set
            {
                this.anmeldezeitraumLStFieldSpecified = value;
            }
        }

        private bool? beitragsschaetzerField;

        private bool beitragsschaetzerFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public bool? Beitragsschaetzer
        {
            get
            {
                return this.beitragsschaetzerField;
            }
            set
            {
                this.beitragsschaetzerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeitragsschaetzerSpecified
        {
            get
            {
                return this.beitragsschaetzerFieldSpecified;
            }
            set
            {
                this.beitragsschaetzerFieldSpecified = value;
            }
        }

        private LohnFirmaZahlbetraegeAnDritte zahlbetraegeAnDritteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LohnFirmaZahlbetraegeAnDritte ZahlbetraegeAnDritte
        {
            get
            {
                return this.zahlbetraegeAnDritteField;
            }
            set
            {
                this.zahlbetraegeAnDritteField = value;
            }
        }

        private PredefinedLicense? predefinedLicenseField;

        private bool predefinedLicenseFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public PredefinedLicense? PredefinedLicense
        {
            get
            {
                return this.predefinedLicenseField;
            }
            set
            {
                this.predefinedLicenseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PredefinedLicenseSpecified
        {
            get
            {
                return this.predefinedLicenseFieldSpecified;
            }
            set
            {
                this.predefinedLicenseFieldSpecified = value;
            }
        }

        private PredefinedFeature[] predefinedFeaturesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public PredefinedFeature[] PredefinedFeatures
        {
            get
            {
                return this.predefinedFeaturesField;
            }
            set
            {
                this.predefinedFeaturesField = value;
            }
        }

        private PaymentOfWagesBusinessDeadline? entgeltfortzahlungField;

        private bool entgeltfortzahlungFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public PaymentOfWagesBusinessDeadline? Entgeltfortzahlung
        {
            get
            {
                return this.entgeltfortzahlungField;
            }
            set
            {
                this.entgeltfortzahlungField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntgeltfortzahlungSpecified
        {
            get
            {
                return this.entgeltfortzahlungFieldSpecified;
            }
            set
            {
                this.entgeltfortzahlungFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LohnFirmaIndivLAPlan
    {
        private string nummerField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                this.nummerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LohnFirmaFeature
    {
        private string descriptionField;

        private bool valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LohnFirmaBetrieb
    {
        private string ortField;

        private string nameField;

        private string gueltigBisField;

        private string bundeslandField;

        private string betriebsnummerField;

        private bool isHauptbetriebField;

        private bool isHauptbetriebFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GueltigBis
        {
            get
            {
                return this.gueltigBisField;
            }
            set
            {
                this.gueltigBisField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Bundesland
        {
            get
            {
                return this.bundeslandField;
            }
            set
            {
                this.bundeslandField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Betriebsnummer
        {
            get
            {
                return this.betriebsnummerField;
            }
            set
            {
                this.betriebsnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isHauptbetrieb
        {
            get
            {
                return this.isHauptbetriebField;
            }
            set
            {
                this.isHauptbetriebField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isHauptbetriebSpecified
        {
            get
            {
                return this.isHauptbetriebFieldSpecified;
            }
            set
            {
                this.isHauptbetriebFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LohnFirmaZahlbetraegeAnDritte
    {
        private decimal krankenkassenField;

        private decimal finanzamtField;

        private decimal vermoegensbildungsInstituteField;

        private decimal altervorsorgekassenField;

        private decimal sozialkassenField;

        private decimal dauerauftraegeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Krankenkassen
        {
            get
            {
                return this.krankenkassenField;
            }
            set
            {
                this.krankenkassenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Finanzamt
        {
            get
            {
                return this.finanzamtField;
            }
            set
            {
                this.finanzamtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VermoegensbildungsInstitute
        {
            get
            {
                return this.vermoegensbildungsInstituteField;
            }
            set
            {
                this.vermoegensbildungsInstituteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Altervorsorgekassen
        {
            get
            {
                return this.altervorsorgekassenField;
            }
            set
            {
                this.altervorsorgekassenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Sozialkassen
        {
            get
            {
                return this.sozialkassenField;
            }
            set
            {
                this.sozialkassenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Dauerauftraege
        {
            get
            {
                return this.dauerauftraegeField;
            }
            set
            {
                this.dauerauftraegeField = value;
            }
        }
    }
}
