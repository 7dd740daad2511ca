namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Constant für die Properties
    /// </summary>
    public static class LohnPropertyNames
    {
        /// <summary>
        /// Abrechnungsmonat
        /// </summary>
        public const string AbrMonat = "AbrMonat";
        /// <summary>
        /// Abweichende Betriebsstätte
        /// </summary>
        public const string AbwBetriebsstaette = "AbwBetriebsstaette";
        /// <summary>
        /// Abweichende Betriebsstätte Bezeichnung
        /// </summary>
        public const string AbwBetriebsstaetteBez = "AbwBetriebsstaetteBez";
        /// <summary>
        /// BIC des Arbeitnehmerkontos
        /// </summary>
        public const string ANBLZ = "ANBLZ";
        /// <summary>
        /// IBAN des Arbeitnehmerkontos
        /// </summary>
        public const string ANIBAN = "ANIBAN";
        /// <summary>
        /// Kontoinhabers des Arbeitnehmerkontos
        /// </summary>
        public const string ANKontoinhaber = "ANKontoinhaber";
        /// <summary>
        /// Kontonummer des Arbeitnehmerkontos
        /// </summary>
        public const string ANKontonr = "ANKontonr";
        /// <summary>
        /// AN-Beitrag (privat) KV
        /// </summary>
        public const string ANPrivKV = "ANPrivKV";
        /// <summary>
        /// AN-Beitrag (privat) PV
        /// </summary>
        public const string ANPrivPV = "ANPrivPV";
        /// <summary>
        /// Anschriftenzusatz
        /// </summary>
        public const string Anschriftzusatz = "Anschriftzusatz";
        /// <summary>
        /// BIC des Arbeitnehmerkontos
        /// </summary>
        public const string ANSWIFTBIC = "ANSWIFTBIC";
        /// <summary>
        /// Arbeitserlaubnis bis
        /// </summary>
        public const string ArbErlaubnBis = "ArbErlaubnBis";
        /// <summary>
        /// Arbeitserlaubnis von
        /// </summary>
        public const string ArbErlaubnVon = "ArbErlaubnVon";
        /// <summary>
        /// Aufenthaltserlaubnis bis
        /// </summary>
        public const string AufenthaltBis = "AufenthaltBis";
        /// <summary>
        /// Aufenthaltserlaubnis von
        /// </summary>
        public const string AufenthaltVon = "AufenthaltVon";
        /// <summary>
        /// Austrittsdatum
        /// </summary>
        public const string Austritt = "Austritt";
        /// <summary>
        /// AV-Schlüsselzahl
        /// </summary>
        public const string AVSchl = "AVSchl";
        /// <summary>
        /// Befreiung RV-Beitrag 2013
        /// </summary>
        public const string BefreiungRV2013 = "BefreiungRV2013";
        /// <summary>
        /// Beschränkte Steuerpflicht vom Finanzamt bescheinigt
        /// </summary>
        public const string BeschrStPflicht = "BeschrStPflicht";
        /// <summary>
        /// Besondere Besteuerung
        /// </summary>
        public const string BesondereLSt = "BesondereLSt";
        /// <summary>
        /// Echte Wochenarbeitszeit (Minuten)
        /// </summary>
        public const string EchteWoechAz = "EchteWoechAz";
        /// <summary>
        /// Eintrittsdatum
        /// </summary>
        public const string Eintritt = "Eintritt";
        /// <summary>
        /// TagBescheinigungLfz Anzahl Tage Lohnfortzahlung
        /// </summary>
        public const string Entgeltfortzahlung = "TagBescheinigungLfz";
        /// <summary>
        /// E-Mail-Adresse
        /// </summary>
        public const string EmailAdresse = "EmailAdresse";
        /// <summary>
        /// Familienstand
        /// </summary>
        public const string Familienstand = "Familienstand";
        /// <summary>
        /// Faxnummer
        /// </summary>
        public const string FaxNummer = "FaxNummer";
        /// <summary>
        /// Firmenlabel
        /// </summary>
        public const string Firma = "Firma";
        /// <summary>
        /// Freiwilliger KV-Beitrag (volle Zwölftel)
        /// </summary>
        public const string FrwKVBeitrag = "FrwKVBeitrag";
        /// <summary>
        /// Freiwilliger PV-Beitrag (volle Zwölftel)
        /// </summary>
        public const string FrwPVBeitrag = "FrwPVBeitrag";
        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public const string GebDatum = "GebDatum";
        /// <summary>
        /// Geburtsland
        /// </summary>
        public const string GebLand = "GebLand";
        /// <summary>
        /// Geburtsname
        /// </summary>
        public const string GebName = "GebName";
        /// <summary>
        /// Geburtsort
        /// </summary>
        public const string GebOrt = "GebOrt";
        /// <summary>
        /// Geburtsnamenszusatz
        /// </summary>
        public const string GebVorsatz = "GebVorsatz";
        /// <summary>
        /// Geburtstitel
        /// </summary>
        public const string GebZusatz = "GebZusatz";
        /// <summary>
        /// Geschlecht
        /// </summary>
        public const string Geschlecht = "Geschlecht";
        /// <summary>
        /// HV-Beitrag (volle Zwölftel)
        /// </summary>
        public const string HVBeitrag = "HVBeitrag";
        /// <summary>
        /// Arbeitnehmer immatrikuliert bis
        /// </summary>
        public const string ImmatrikuliertBis = "ImmatrikuliertBis";
        /// <summary>
        /// Arbeitnehmer immatrikuliert von
        /// </summary>
        public const string ImmatrikuliertVon = "ImmatrikuliertVon";
        /// <summary>
        /// isHinzurechnungsbetrag
        /// </summary>
        public const string IsHinzurechnungsbetrag = "isHinzurechnungsbetrag";
        /// <summary>
        /// Ist Storniert? (0 = nein, 1 = ja)
        /// </summary>
        public const string IsStorniert = "IsStorniert";
        /// <summary>
        /// Kinderfreibetrag: Anzahl Kinder
        /// </summary>
        public const string Kinderfreibetrag = "AnzKiFreibetr";
        /// <summary>
        /// Kostenstelle
        /// </summary>
        public const string Kostenstelle = "Stammkst";
        /// <summary>
        /// Kostenträger
        /// </summary>
        public const string Kostentraeger = "Stammktr";
        /// <summary>
        /// KV-Kasse
        /// </summary>
        public const string KVKasse = "KVKasse";
        /// <summary>
        /// KV-Kasse Betriebsnummer
        /// </summary>
        public const string KVKasseBetrNr = "KVKasseBetrNr";
        /// <summary>
        /// KV-Kasse Bezeichnung
        /// </summary>
        public const string KVKasseBez = "KVKasseBez";
        /// <summary>
        /// KV-Verfahrensschluessel
        /// </summary>
        public const string KVSchl = "KVSchl";
        /// <summary>
        /// Lohnsatz (mit zwei Dezimalstellen)
        /// </summary>
        public const string Lohnsatz = "Lohnsatz";
        /// <summary>
        /// Mehrfachbeschäftigung? (0 = nein, -1 = ja)
        /// </summary>
        public const string Mehrfachbesch = "Mehrfachbesch";
        /// <summary>
        /// Mobiltelefonnummer
        /// </summary>
        public const string MobiltelefonNummer = "MobiltelefonNummer";
        /// <summary>
        /// Familienname
        /// </summary>
        public const string Name = "Name";
        /// <summary>
        /// Nationalität
        /// </summary>
        public const string Nation = "Nation";
        /// <summary>
        /// Nebenbeschaeftigung
        /// </summary>
        public const string Nebenbeschaeftigung = "Nebenbeschaeftigung";
        /// <summary>
        /// NetworkmemberId
        /// </summary>
        public const string NetworkmemberId = "NetworkmemberId";
        /// <summary>
        /// Heimatortname
        /// </summary>
        public const string Ort = "Ort";
        /// <summary>
        /// Pauschale LSt bei AN geringfügig beschäftigt
        /// </summary>
        public const string PauschLStANGeringf = "PauschLStANGeringf";
        /// <summary>
        /// Interne Id des Mitarbeiters
        /// </summary>
        public const string PersId = "PersId";
        /// <summary>
        /// Personalnummer
        /// </summary>
        public const string PersNummer = "PersNummer";
        /// <summary>
        /// Personengruppe
        /// </summary>
        public const string Personengruppe = "Personengruppe";
        /// <summary>
        /// Heimatpostleitzahl
        /// </summary>
        public const string PLZ = "PLZ";
        /// <summary>
        /// PV-Verfahrensschluessel
        /// </summary>
        public const string PVSchl = "PVSchl";
        /// <summary>
        /// PV-Zuschlag für Kinderlose befristete Arbeitsverhältnisse
        /// </summary>
        public const string PVZuschlKinderlosBefr = "PVZuschlKinderlosBefr";
        /// <summary>
        /// RV-Kasse
        /// </summary>
        public const string RVKasse = "RVKasse";
        /// <summary>
        /// RV-Kasse Betriebsnummer
        /// </summary>
        public const string RVKasseBetrNr = "RVKasseBetrNr";
        /// <summary>
        /// RV-Kasse Bezeichnung
        /// </summary>
        public const string RVKasseBez = "RVKasseBez";
        /// <summary>
        /// RV-Mitgliedsnummer
        /// </summary>
        public const string RVMitgliedsnr = "RVMitgliedsnr";
        /// <summary>
        /// RV-Schluessel
        /// </summary>
        public const string RVSchl = "RVSchl";
        /// <summary>
        /// RV-Versichertennummer
        /// </summary>
        public const string RVVersnr = "RVVersnr";
        /// <summary>
        /// Aktenzeichen
        /// </summary>
        public const string SchBeAktzeichen = "SchBeAktzeichen";
        /// <summary>
        /// Ausbildungsanfang
        /// </summary>
        public const string SchBeAusbBeginn = "SchBeAusbBeginn";
        /// <summary>
        /// Ausbildungsende
        /// </summary>
        public const string SchBeAusbEnde = "SchBeAusbEnde";
        /// <summary>
        /// Dienststellenart
        /// </summary>
        public const string SchBeDienststel = "SchBeDienststel";
        /// <summary>
        /// Gültig ab
        /// </summary>
        public const string SchBeGueltigAb = "SchBeGueltigAb";
        /// <summary>
        /// Gültig bis
        /// </summary>
        public const string SchBeGueltigBis = "SchBeGueltigBis";
        /// <summary>
        /// Personengruppenschlüssel
        /// </summary>
        public const string SchBePersgruppe = "SchBePersgruppe";
        /// <summary>
        /// Sitz der Dienststelle
        /// </summary>
        public const string SchBeSitz = "SchBeSitz";
        /// <summary>
        /// Arbeit wöchentlich geleistet
        /// </summary>
        public const string SchBeWoArbeitz = "SchBeWoArbeitz";

        /// <summary>
        /// Bei der zuständigen Krankenkasse als unständig beschäftigt melden
        /// </summary>
        public const string Sofortmeldung = "Sofortmeldung";
        /// <summary>
        /// Sonderurlaub
        /// </summary>
        public const string Sonderurlaub = "Sonderturlaub";
        /// <summary>
        /// Staatsangehörigkeit
        /// </summary>
        public const string StaatsangehNr = "StaatsangehNr";
        /// <summary>
        /// Status des Kennzeichens des Arbeitnehmers
        /// </summary>
        public const string StatusKZAnmeld = "StatusKZAnmeld";
        /// <summary>
        /// Steuerklasse
        /// </summary>
        public const string Steuerklasse = "Steuerklasse";
        /// <summary>
        /// Freibetrag Jahr (Jahreswert in Cent)
        /// </summary>
        public const string StFreibetrJhr = "StFreibetrJhr";
        /// <summary>
        /// Freibetrag Monat (Monatswert in Cent)
        /// </summary>
        public const string StFreibetrMon = "StFreibetrMon";
        /// <summary>
        /// Steuer-Identifikationsnummer des Arbeitnehmers
        /// </summary>
        public const string STIDNR = "STIDNR";
        /// <summary>
        /// Heimatstraße
        /// </summary>
        public const string Strasse = "Strasse";
        /// <summary>
        /// Ausbildung
        /// </summary>
        public const string TaetigkSchlNeuAusbildung = "TaetigkSchlNeuAusbildung";
        /// <summary>
        /// Bezeichnung
        /// </summary>
        public const string TaetigkSchlNeuBezeichnung = "TaetigkSchlNeuBezeichnung";
        /// <summary>
        /// Bildungseinrichtung
        /// </summary>
        public const string TaetigkSchlNeuSchule = "TaetigkSchlNeuSchule";
        /// <summary>
        /// Tätigkeit in der Schule
        /// </summary>
        public const string TaetigkSchlNeuTaetigkeit = "TaetigkSchlNeuTaetigkeit";
        /// <summary>
        /// Überlassung
        /// </summary>
        public const string TaetigkSchlNeuUeberlassung = "TaetigkSchlNeuUeberlassung";
        /// <summary>
        /// Vertrag/Dienstverhaeltnis
        /// </summary>
        public const string TaetigkSchlNeuVertrag = "TaetigkSchlNeuVertrag";
        /// <summary>
        /// Telefonnummer
        /// </summary>
        public const string TelefonNummer = "TelefonNummer";
        /// <summary>
        /// Akad. Grad, Nobilitätsgrad etc.
        /// </summary>
        public const string Titel = "Titel";
        /// <summary>
        /// Urlaubsanspruch im laufenden Jahr
        /// </summary>
        public const string UrlAnsprJahr = "UrlAnsprJahr";
        /// <summary>
        /// Urlaubsdaten im laufenden Jahr
        /// </summary>
        public const string UrlaubLfdJahr = "UrlaubLfdJahr";
        /// <summary>
        /// Urlaubsdaten im Vorjahr
        /// </summary>
        public const string UrlaubVorjahr = "UrlaubVorjahr";
        /// <summary>
        /// Urlaub im aktuellen Jahr erhalten
        /// </summary>
        public const string UrlaubErhalten = "UrlaubErhalten";
        /// <summary>
        /// Urlaub im aktuellen Jahr verbleibend
        /// </summary>
        public const string UrlaubVerbleibend = "UrlaubVerbleibend";
        /// <summary>
        /// Vergütungsmodell
        /// </summary>
        public const string VergModell = "VergModell";
        /// <summary>
        /// Vorname
        /// </summary>
        public const string Vorname = "Vorname";
        /// <summary>
        /// Namensvorsatz (lt. Personalkonzept-Namenszusatz)
        /// </summary>
        public const string Vorsatz = "Vorsatz";
        /// <summary>
        /// VWL-AG-Anteil
        /// </summary>
        public const string VWLAGAnteil = "VWLAGAnteil";
        /// <summary>
        /// VWL-Vertragsbeginn
        /// </summary>
        public const string VWLBeginn = "VWLBeginn";
        /// <summary>
        /// VWL-Empfaengerbankleitzahl
        /// </summary>
        public const string VWLBLZ = "VWLBLZ";
        /// <summary>
        /// VWL-Empfaenger
        /// </summary>
        public const string VWLEmpfaenger = "VWLEmpfaenger";
        /// <summary>
        /// VWL-Vertragsende
        /// </summary>
        public const string VWLEnde = "VWLEnde";
        /// <summary>
        /// VWL-Kontonummer (IBAN)
        /// </summary>
        public const string VWLIBAN = "VWLIBAN";
        /// <summary>
        /// VWL-Kontonummer
        /// </summary>
        public const string VWLKontonummer = "VWLKontonummer";
        /// <summary>
        /// VWL-AN-Sparbetrag
        /// </summary>
        public const string VWLSparbetrag = "VWLSparbetrag";
        /// <summary>
        /// VWL-Kontonummer (SWIFTBIC)
        /// </summary>
        public const string VWLSWIFTBIC = "VWLSWIFTBIC";
        /// <summary>
        /// VWL-Vertragsnummer
        /// </summary>
        public const string VWLVertragsnr = "VWLVertragsnr";
        /// <summary>
        /// Wochenarbeitszeit (AZ)
        /// </summary>
        public const string WoechAZ = "WoechAZ";
        /// <summary>
        /// (Bankueberweisung,Scheck,Postanweisung,Bargeld)
        /// </summary>
        public const string Zahlungsart = "ZahlungsartPZ";
        /// <summary>
        /// Namenszusatz
        /// </summary>
        public const string Zusatz = "Zusatz";
        /// <summary>
        /// ZVK Allgemeine Versicherungsnummer ANs
        /// </summary>
        public const string ZVKAllgANNr = "ZVKAllgANNr";
        /// <summary>
        /// Abrechnungsgehaltsmodell
        /// </summary>
        public const string Gehaltsmodell = "Gehaltsmodell";
        /// <summary>
        /// Lohnartennummer
        /// </summary>
        public const string PersLohnart = "PersLohnart";
        /// <summary>
        /// Bezeichnung der Lohnart
        /// </summary>
        public const string PersLohnartBez = "PersLohnartBez";
        /// <summary>
        /// Entgeltbetrag der PersonalzusatVariable)
        /// </summary>
        public const string PersBetrag = "PersBetrag";
        /// <summary>
        /// Stundenbetrag der Personalzusatzvariable
        /// </summary>
        public const string PersStunden = "PersStunden";
        /// <summary>
        /// Gueltigkeitsbeginn
        /// </summary>
        public const string PersBeginn = "PersBeginn";
        /// <summary>
        /// Gueltigkeitsende
        /// </summary>
        public const string PersEnde = "PersEnde";
        /// <summary>
        /// Periode ( wie oft wird der Variable zuzusatz eingegeben)
        /// </summary>
        public const string PersPeriode = "PersPeriode";
        /// <summary>
        /// Kostenstelle der Personalzusatzvariable
        /// </summary>
        public const string PersKostenst = "PersKostenst";
        /// <summary>
        /// Kostenträger der Personalzusatzvariable
        /// </summary>
        public const string PersKostentr = "PersKostentr";
        /// <summary>
        /// Konfession
        /// </summary>
        public const string KonfessionAN = "KonfessionKuerzel";
        /// <summary>
        /// Konfession
        /// </summary>
        public const string KonfessionEG = "KonfessionEGKuerzel";

        /// <summary>
        /// Lohnsteuerfaktor
        /// </summary>
        public const string LohnsteuerFaktor = "Faktor";

        /// <summary>
        /// ELENA e-Kuendigung am
        /// </summary>
        public const string ElenaKuendigungAm = "ElenaKuendigungAm";

        /// <summary>
        /// ELENA e-Kuendigung durch EEL
        /// </summary>
        public const string ElenaKuendigungDurchEEL = "ElenaKuendigungDurchEEL";

        /// <summary>
        /// KugTransfer
        /// </summary>
        public const string KugTransfer = "KugTransfer";

        /// <summary>
        /// The Kind* keys are spelled exactly like their member names, unlike keys such as
        /// Kinderfreibetrag ("AnzKiFreibetr") or Kostenstelle ("Stammkst"), so only the string
        /// value counts, never the member name. Because these are const fields, C# copies the
        /// string into every assembly that uses it at compile time; after a value changes, those
        /// assemblies keep sending the old key until they are rebuilt.
        /// </summary>
        public const string KindId = "KindId";
        /// <summary>
        /// Properties are matched by these string values, so a new key equal to an existing one
        /// here could not be told apart from it. Keep every value in this class distinct.
        /// </summary>
        public const string KindNachname = "KindNachname";
        public const string KindVorname = "KindVorname";
        public const string KindGeburtsdatum = "KindGeburtsdatum";
        public const string KindGeschlecht = "KindGeschlecht";
        /// <summary>
        /// This key is not the same string as STIDNR, the employee's tax identification key, so a
        /// child's tax id is stored and read as a separate property.
        /// </summary>
        public const string KindSteuerId = "KindSteuerId";
        public const string KindNachweis = "KindNachweis";
    }
}
