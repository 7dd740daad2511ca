namespace Common.Business.Lohn.Data.Contract {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmer {
        
        private string idField;
        
        private string arbeitnehmernummerField;
        
        private bool? storniertField;
        
        private bool storniertFieldSpecified;
        
        private bool? sofortmeldungField;
        
        private bool sofortmeldungFieldSpecified;
        
        private PersonalKundeMandantArbeitnehmerLohnkonto[] lohnkontoField;
        
        private decimal? vwlAgAnteilField;
        
        private bool vwlAgAnteilFieldSpecified;
        
        private PersonalKundeMandantArbeitnehmerVwl1 vwl1Field;
        
        private PersonalKundeMandantArbeitnehmerVwl2 vwl2Field;
        
        private PersonalKundeMandantArbeitnehmerVwl3 vwl3Field;
        
        private PersonalKundeMandantArbeitnehmerUnterlagen unterlagenField;
        
        private string sofortmeldungIdField;
        
        private string sofortmeldungDatensatzField;
        
        private System.DateTime sofortmeldungDatumField;
        
        private bool sofortmeldungDatumFieldSpecified;
        
        private PaymentOfWagesIndividualDeadline? entgeltfortzahlungField;
        
        private bool entgeltfortzahlungFieldSpecified;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Arbeitnehmernummer {
            get {
                return this.arbeitnehmernummerField;
            }
            set {
                this.arbeitnehmernummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Storniert {
            get {
                return this.storniertField;
            }
            set {
                this.storniertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StorniertSpecified {
            get {
                return this.storniertFieldSpecified;
            }
            set {
                this.storniertFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Sofortmeldung {
            get {
                return this.sofortmeldungField;
            }
            set {
                this.sofortmeldungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SofortmeldungSpecified {
            get {
                return this.sofortmeldungFieldSpecified;
            }
            set {
                this.sofortmeldungFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Lohnkonto")]
        public PersonalKundeMandantArbeitnehmerLohnkonto[] Lohnkonto {
            get {
                return this.lohnkontoField;
            }
            set {
                this.lohnkontoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public decimal? VwlAgAnteil {
            get {
                return this.vwlAgAnteilField;
            }
            set {
                this.vwlAgAnteilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VwlAgAnteilSpecified {
            get {
                return this.vwlAgAnteilFieldSpecified;
            }
            set {
                this.vwlAgAnteilFieldSpecified = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerVwl1 Vwl1 {
            get {
                return this.vwl1Field;
            }
            set {
                this.vwl1Field = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerVwl2 Vwl2 {
            get {
                return this.vwl2Field;
            }
            set {
                this.vwl2Field = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerVwl3 Vwl3 {
            get {
                return this.vwl3Field;
            }
            set {
                this.vwl3Field = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerUnterlagen Unterlagen {
            get {
                return this.unterlagenField;
            }
            set {
                this.unterlagenField = value;
            }
        }
        
        public string SofortmeldungId {
            get {
                return this.sofortmeldungIdField;
            }
            set {
                this.sofortmeldungIdField = value;
            }
        }
        
        public string SofortmeldungDatensatz {
            get {
                return this.sofortmeldungDatensatzField;
            }
            set {
                this.sofortmeldungDatensatzField = value;
            }
        }
        
        public System.DateTime SofortmeldungDatum {
            get {
                return this.sofortmeldungDatumField;
            }
            set {
                this.sofortmeldungDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SofortmeldungDatumSpecified {
            get {
                return this.sofortmeldungDatumFieldSpecified;
            }
            set {
                this.sofortmeldungDatumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PaymentOfWagesIndividualDeadline? Entgeltfortzahlung {
            get {
                return this.entgeltfortzahlungField;
            }
            set {
                this.entgeltfortzahlungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntgeltfortzahlungSpecified {
            get {
                return this.entgeltfortzahlungFieldSpecified;
            }
            set {
                this.entgeltfortzahlungFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkonto {
        
        private string idField;
        
        private System.Nullable<System.DateTime> betreffbeginnField;
        
        private bool betreffbeginnFieldSpecified;
        
        private string betriebBetriebsnummerField;
        
        private string betriebBezeichnungField;
        
        private string gehaltsmodellField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] gehaltsdatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoName nameField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten geburtsdatenField;
        
        private AdresseCType adresseField;
        
        private string eMail1Field;
        
        private string eMail2Field;
        
        private string telefonnummer1Field;
        
        private string telefonnummer2Field;
        
        private string mobil1Field;
        
        private string mobil2Field;
        
        private string telefaxnummerField;
        
        private System.Nullable<System.DateTime> eintrittField;
        
        private bool eintrittFieldSpecified;
        
        private System.Nullable<System.DateTime> austrittField;
        
        private bool austrittFieldSpecified;
        
        private StaatsangehoerigkeitSType staatsangehoerigkeitField;
        
        private bool staatsangehoerigkeitFieldSpecified;
        
        private bool? familienstandField;
        
        private bool familienstandFieldSpecified;
        
        private AuszahlungsartSType auszahlungsartField;
        
        private bool auszahlungsartFieldSpecified;
        
        private BankverbindungCType bankverbindungField;
        
        private bool? hasRVBefreiungsbescheinigungField;
        
        private bool hasRVBefreiungsbescheinigungFieldSpecified;
        
        private System.Nullable<System.DateTime> rVBefreiungsdatumField;
        
        private bool rVBefreiungsdatumFieldSpecified;
        
        private System.Nullable<System.DateTime> aufenthaltsgenehmigungVonField;
        
        private bool aufenthaltsgenehmigungVonFieldSpecified;
        
        private System.Nullable<System.DateTime> aufenthaltsgenehmigungBisField;
        
        private bool aufenthaltsgenehmigungBisFieldSpecified;
        
        private System.Nullable<System.DateTime> arbeitserlaubnisVonField;
        
        private bool arbeitserlaubnisVonFieldSpecified;
        
        private System.Nullable<System.DateTime> arbeitserlaubnisBisField;
        
        private bool arbeitserlaubnisBisFieldSpecified;
        
        private System.Nullable<System.DateTime> immatrikulationVonField;
        
        private bool immatrikulationVonFieldSpecified;
        
        private System.Nullable<System.DateTime> immatrikulationBisField;
        
        private bool immatrikulationBisFieldSpecified;
        
        private System.Nullable<HauptbeschaeftigungSType> hauptbeschaeftigungField;
        
        private bool hauptbeschaeftigungFieldSpecified;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten steuerdatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoSvDaten svDatenField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoKind[] kinderField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeitField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoUrlaub urlaubField;
        
        private VerguetungsmodellSType verguetungsmodellField;
        
        private bool verguetungsmodellFieldSpecified;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn monatslohnField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] stundenlohnField;
        
        private PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung kostenrechnungField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Betreffbeginn {
            get {
                return this.betreffbeginnField;
            }
            set {
                this.betreffbeginnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BetreffbeginnSpecified {
            get {
                return this.betreffbeginnFieldSpecified;
            }
            set {
                this.betreffbeginnFieldSpecified = value;
            }
        }
        
        public string BetriebBetriebsnummer {
            get {
                return this.betriebBetriebsnummerField;
            }
            set {
                this.betriebBetriebsnummerField = value;
            }
        }
        
        public string BetriebBezeichnung {
            get {
                return this.betriebBezeichnungField;
            }
            set {
                this.betriebBezeichnungField = value;
            }
        }
        
        public string Gehaltsmodell {
            get {
                return this.gehaltsmodellField;
            }
            set {
                this.gehaltsmodellField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Erfassung", IsNullable=false)]
        public PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] Gehaltsdaten {
            get {
                return this.gehaltsdatenField;
            }
            set {
                this.gehaltsdatenField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten Geburtsdaten {
            get {
                return this.geburtsdatenField;
            }
            set {
                this.geburtsdatenField = value;
            }
        }
        
        public AdresseCType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        public string EMail1 {
            get {
                return this.eMail1Field;
            }
            set {
                this.eMail1Field = value;
            }
        }
        
        public string EMail2 {
            get {
                return this.eMail2Field;
            }
            set {
                this.eMail2Field = value;
            }
        }
        
        public string Telefonnummer1 {
            get {
                return this.telefonnummer1Field;
            }
            set {
                this.telefonnummer1Field = value;
            }
        }
        
        public string Telefonnummer2 {
            get {
                return this.telefonnummer2Field;
            }
            set {
                this.telefonnummer2Field = value;
            }
        }
        
        public string Mobil1 {
            get {
                return this.mobil1Field;
            }
            set {
                this.mobil1Field = value;
            }
        }
        
        public string Mobil2 {
            get {
                return this.mobil2Field;
            }
            set {
                this.mobil2Field = value;
            }
        }
        
        public string Telefaxnummer {
            get {
                return this.telefaxnummerField;
            }
            set {
                this.telefaxnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Eintritt {
            get {
                return this.eintrittField;
            }
            set {
                this.eintrittField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EintrittSpecified {
            get {
                return this.eintrittFieldSpecified;
            }
            set {
                this.eintrittFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> Austritt {
            get {
                return this.austrittField;
            }
            set {
                this.austrittField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AustrittSpecified {
            get {
                return this.austrittFieldSpecified;
            }
            set {
                this.austrittFieldSpecified = value;
            }
        }
        
        public StaatsangehoerigkeitSType Staatsangehoerigkeit {
            get {
                return this.staatsangehoerigkeitField;
            }
            set {
                this.staatsangehoerigkeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaatsangehoerigkeitSpecified {
            get {
                return this.staatsangehoerigkeitFieldSpecified;
            }
            set {
                this.staatsangehoerigkeitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? Familienstand {
            get {
                return this.familienstandField;
            }
            set {
                this.familienstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilienstandSpecified {
            get {
                return this.familienstandFieldSpecified;
            }
            set {
                this.familienstandFieldSpecified = value;
            }
        }
        
        public AuszahlungsartSType Auszahlungsart {
            get {
                return this.auszahlungsartField;
            }
            set {
                this.auszahlungsartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuszahlungsartSpecified {
            get {
                return this.auszahlungsartFieldSpecified;
            }
            set {
                this.auszahlungsartFieldSpecified = value;
            }
        }
        
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? hasRVBefreiungsbescheinigung {
            get {
                return this.hasRVBefreiungsbescheinigungField;
            }
            set {
                this.hasRVBefreiungsbescheinigungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasRVBefreiungsbescheinigungSpecified {
            get {
                return this.hasRVBefreiungsbescheinigungFieldSpecified;
            }
            set {
                this.hasRVBefreiungsbescheinigungFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> RVBefreiungsdatum {
            get {
                return this.rVBefreiungsdatumField;
            }
            set {
                this.rVBefreiungsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RVBefreiungsdatumSpecified {
            get {
                return this.rVBefreiungsdatumFieldSpecified;
            }
            set {
                this.rVBefreiungsdatumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> AufenthaltsgenehmigungVon {
            get {
                return this.aufenthaltsgenehmigungVonField;
            }
            set {
                this.aufenthaltsgenehmigungVonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AufenthaltsgenehmigungVonSpecified {
            get {
                return this.aufenthaltsgenehmigungVonFieldSpecified;
            }
            set {
                this.aufenthaltsgenehmigungVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> AufenthaltsgenehmigungBis {
            get {
                return this.aufenthaltsgenehmigungBisField;
            }
            set {
                this.aufenthaltsgenehmigungBisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AufenthaltsgenehmigungBisSpecified {
            get {
                return this.aufenthaltsgenehmigungBisFieldSpecified;
            }
            set {
                this.aufenthaltsgenehmigungBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> ArbeitserlaubnisVon {
            get {
                return this.arbeitserlaubnisVonField;
            }
            set {
                this.arbeitserlaubnisVonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitserlaubnisVonSpecified {
            get {
                return this.arbeitserlaubnisVonFieldSpecified;
            }
            set {
                this.arbeitserlaubnisVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> ArbeitserlaubnisBis {
            get {
                return this.arbeitserlaubnisBisField;
            }
            set {
                this.arbeitserlaubnisBisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbeitserlaubnisBisSpecified {
            get {
                return this.arbeitserlaubnisBisFieldSpecified;
            }
            set {
                this.arbeitserlaubnisBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> ImmatrikulationVon {
            get {
                return this.immatrikulationVonField;
            }
            set {
                this.immatrikulationVonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImmatrikulationVonSpecified {
            get {
                return this.immatrikulationVonFieldSpecified;
            }
            set {
                this.immatrikulationVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> ImmatrikulationBis {
            get {
                return this.immatrikulationBisField;
            }
            set {
                this.immatrikulationBisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImmatrikulationBisSpecified {
            get {
                return this.immatrikulationBisFieldSpecified;
            }
            set {
                this.immatrikulationBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<HauptbeschaeftigungSType> Hauptbeschaeftigung {
            get {
                return this.hauptbeschaeftigungField;
            }
            set {
                this.hauptbeschaeftigungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HauptbeschaeftigungSpecified {
            get {
                return this.hauptbeschaeftigungFieldSpecified;
            }
            set {
                this.hauptbeschaeftigungFieldSpecified = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung Schwerbehinderung {
            get {
                return this.schwerbehinderungField;
            }
            set {
                this.schwerbehinderungField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten Steuerdaten {
            get {
                return this.steuerdatenField;
            }
            set {
                this.steuerdatenField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoSvDaten SvDaten {
            get {
                return this.svDatenField;
            }
            set {
                this.svDatenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Kind", IsNullable=false)]
        public PersonalKundeMandantArbeitnehmerLohnkontoKind[] Kinder {
            get {
                return this.kinderField;
            }
            set {
                this.kinderField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit Arbeitszeit {
            get {
                return this.arbeitszeitField;
            }
            set {
                this.arbeitszeitField = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoUrlaub Urlaub {
            get {
                return this.urlaubField;
            }
            set {
                this.urlaubField = value;
            }
        }
        
        public VerguetungsmodellSType Verguetungsmodell {
            get {
                return this.verguetungsmodellField;
            }
            set {
                this.verguetungsmodellField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerguetungsmodellSpecified {
            get {
                return this.verguetungsmodellFieldSpecified;
            }
            set {
                this.verguetungsmodellFieldSpecified = value;
            }
        }
        
        public PersonalKundeMandantArbeitnehmerLohnkontoMonatslohn Monatslohn {
            get {
                return this.monatslohnField;
            }
            set {
                this.monatslohnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Stundenlohn")]
        public PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] Stundenlohn {
            get {
                return this.stundenlohnField;
            }
            set {
                this.stundenlohnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung Kostenrechnung {
            get {
                return this.kostenrechnungField;
            }
            set {
                this.kostenrechnungField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public class KasseCType {
        
        private string idField;
        
        private string lohnkontoIDField;
        
        private string betriebsnummerField;
        
        private string nummerField;
        
        private KassenRolleSType rolleField;
        
        private bool rolleFieldSpecified;
        
        private BankverbindungCType bankverbindungField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string LohnkontoID {
            get {
                return this.lohnkontoIDField;
            }
            set {
                this.lohnkontoIDField = value;
            }
        }
        
        public string Betriebsnummer {
            get {
                return this.betriebsnummerField;
            }
            set {
                this.betriebsnummerField = value;
            }
        }
        
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        public KassenRolleSType Rolle {
            get {
                return this.rolleField;
            }
            set {
                this.rolleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RolleSpecified {
            get {
                return this.rolleFieldSpecified;
            }
            set {
                this.rolleFieldSpecified = value;
            }
        }
        
        public BankverbindungCType Bankverbindung {
            get {
                return this.bankverbindungField;
            }
            set {
                this.bankverbindungField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public class BankverbindungCType {
        
        private string bankleitzahlField;
        
        private string kontonummerField;
        
        private string bicField;
        
        private string ibanField;
        
        private string kontoinhaberField;
        
        private AdresseCType adresseField;
        
        public string Bankleitzahl {
            get {
                return this.bankleitzahlField;
            }
            set {
                this.bankleitzahlField = value;
            }
        }
        
        public string Kontonummer {
            get {
                return this.kontonummerField;
            }
            set {
                this.kontonummerField = value;
            }
        }
        
        public string Bic {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
            }
        }
        
        public string Iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
            }
        }
        
        public string Kontoinhaber {
            get {
                return this.kontoinhaberField;
            }
            set {
                this.kontoinhaberField = value;
            }
        }
        
        public AdresseCType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public class AdresseCType {
        
        private string strasseField;
        
        private string hausnummerField;
        
        private string strasseHausnummerField;
        
        private string hausnummerzusatzField;
        
        private string adresszusatzField;
        
        private string postfachField;
        
        private string postleitzahlField;
        
        private string auslandspostleitzahlField;
        
        private string ortField;
        
        private BundeslandSType bundeslandField;
        
        private bool bundeslandFieldSpecified;
        
        private LaenderkennzeichenSType landField;
        
        private bool landFieldSpecified;
        
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        public string Hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
        public string StrasseHausnummer {
            get {
                return this.strasseHausnummerField;
            }
            set {
                this.strasseHausnummerField = value;
            }
        }
        
        public string Hausnummerzusatz {
            get {
                return this.hausnummerzusatzField;
            }
            set {
                this.hausnummerzusatzField = value;
            }
        }
        
        public string Adresszusatz {
            get {
                return this.adresszusatzField;
            }
            set {
                this.adresszusatzField = value;
            }
        }
        
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                this.postfachField = value;
            }
        }
        
        public string Postleitzahl {
            get {
                return this.postleitzahlField;
            }
            set {
                this.postleitzahlField = value;
            }
        }
        
        public string Auslandspostleitzahl {
            get {
                return this.auslandspostleitzahlField;
            }
            set {
                this.auslandspostleitzahlField = value;
            }
        }
        
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        public BundeslandSType Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                this.bundeslandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BundeslandSpecified {
            get {
                return this.bundeslandFieldSpecified;
            }
            set {
                this.bundeslandFieldSpecified = value;
            }
        }
        
        public LaenderkennzeichenSType Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LandSpecified {
            get {
                return this.landFieldSpecified;
            }
            set {
                this.landFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema")]
    public class PersonalKundeMandantArbeitnehmerLohnkontoName {
        
        private string familiennameField;
        
        private string vornameField;
        
        private NamenszusatzSType namenszusatzField;
        
        private bool namenszusatzFieldSpecified;
        
        private VorsatzwortSType vorsatzwortField;
        
        private bool vorsatzwortFieldSpecified;
        
        private string titelField;
        
        public string Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        public NamenszusatzSType Namenszusatz {
            get {
                return this.namenszusatzField;
            }
            set {
                this.namenszusatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NamenszusatzSpecified {
            get {
                return this.namenszusatzFieldSpecified;
            }
            set {
                this.namenszusatzFieldSpecified = value;
            }
        }
        
        public VorsatzwortSType Vorsatzwort {
            get {
                return this.vorsatzwortField;
            }
            set {
                this.vorsatzwortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VorsatzwortSpecified {
            get {
                return this.vorsatzwortFieldSpecified;
            }
            set {
                this.vorsatzwortFieldSpecified = value;
            }
        }
        
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
    }
}
