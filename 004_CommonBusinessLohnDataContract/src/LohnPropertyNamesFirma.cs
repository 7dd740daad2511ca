namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Constant für den FirmenKontext
    /// </summary>
    public static class LohnPropertyNamesFirma
    {
        /// <summary>
        /// Betriebsstaettenname
        /// </summary>
        public const string BetriebsstaetteName = "BS_Name1";
        /// <summary>
        /// BS-Betriebsnummer
        /// </summary>
        public const string BetriebsstaetteBetriebsnummer = "BS_Betriebsnr";
        /// <summary>
        /// Ort (normalisiert), unbekannter Ort im Format: UNBEK LKZ (Beispiel: UNBEK A)
        /// </summary>
        public const string BetriebsstaetteOrt = "BS_Ort";
        /// <summary>
        /// Die BS ist gueltig bis zu diesem Datum. Belegung, wenn Zahlungsempfaenger ungueltig gesetzt wird.
        /// </summary>
        public const string BetriebsstaetteGueltigBis = "BS_GueltigBis";
        /// <summary>
        /// Bundesland  der Betriebsstaette
        /// </summary>
        public const string BetriebsstaetteBundesland = "BS_Bundesland";
        /// <summary>
        /// Zeile 1 der Bezeichnung (Name)
        /// </summary>
        public const string Bezeichnung1 = "Name1";
        /// <summary>
        /// Zeile 2 der Bezeichnung (Name2,Anschriftenzusatz)
        /// </summary>
        public const string Bezeichnung2 = "Name2";
        /// <summary>
        /// Branche
        /// </summary>
        public const string Branche = "Branche";
        /// <summary>
        /// Strassenname, unbekannte Strasse durch "unbek"
        /// </summary>
        public const string Strasse = "Strasse";
        /// <summary>
        /// Ort (normalisiert), unbekannter Ort im Format: UNBEK LKZ (Beispiel: UNBEK A)
        /// </summary>
        public const string Ort = "Ort";
        /// <summary>
        /// PLZ (Strasse/Postfach)
        /// </summary>
        public const string PLZ = "PLZ";
        /// <summary>
        /// Bundesland des Zahlungsempfaengers
        /// </summary>
        public const string Bundesland = "Bundesland";
        /// <summary>
        /// Land des Zahlungsempfaengers
        /// </summary>
        public const string Land = "Laenderkennz";
        /// <summary>
        /// Telefonnummer
        /// </summary>
        public const string Telefon = "MandantGeschaeftspartnerTel1";
        /// <summary>
        /// Mobiltelefonnummer
        /// </summary>
        public const string Mobiltelefon = "MandantGeschaeftspartnerMobil";
        /// <summary>
        /// Faxnummer
        /// </summary>
        public const string Fax = "MandantGeschaeftspartnerFax";
        /// <summary>
        /// E-Mail-Adresse
        /// </summary>
        public const string Email = "MandantGeschaeftspartnerEmail";
        /// <summary>
        /// Wirtschaftsbereich Kurzbezeichnung
        /// </summary>
        public const string Wirtschaftsbereich = "Wirtschaftsbereich";
        /// <summary>
        /// VBG-Nummer
        /// </summary>
        public const string Betriebsnummer = "Betriebsnr";
        /// <summary>
        /// Anzahl Tage Lohnfortzahlung
        /// </summary>
        public const string Entgeltfortzahlung = "TagBescheinigungLfz";
    }
}
