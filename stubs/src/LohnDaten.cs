// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
// Each getter reads the value of its name (without "Get") from the payroll database file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RConnect.Definitions.Lohn
{
	internal class LohnGlobalDaten : Knoten, ILohnGlobal
	{
		internal LohnGlobalDaten(Datenbank db) : base(db, db.Dokument.Root)
		{
		}

		public bool IsAbstract => false;

		public ILohnFirma GetLohnFirma(uint firmNr) => Firma.Suche(Db, firmNr);

		public void InitLohnFelder()
		{
		}

		public void DoUploadHybrid(int company, bool protocol, string transferDatensatz, DateTime since, DateTime until, string initialEntgelt, bool initialDontCountAsPre) =>
			Protokolliere($"DoUploadHybrid(company={company}, protocol={protocol}, transferDatensatz={transferDatensatz}, since={since:yyyy-MM-dd}, until={until:yyyy-MM-dd}, initialEntgelt={initialEntgelt}, initialDontCountAsPre={initialDontCountAsPre})");

		public void DoUploadHybrid(bool protocol, int company, string transferDatensatz, DateTime since, string pseudoNumber) =>
			Protokolliere($"DoUploadHybrid(protocol={protocol}, company={company}, transferDatensatz={transferDatensatz}, since={since:yyyy-MM-dd}, pseudoNumber={pseudoNumber})");

		private void Protokolliere(string zeile) => File.AppendAllText(Path.Combine(Db.Ordner, "upload.log"), zeile + Environment.NewLine);

		public bool IsDebugMode(PersDebugBereich bereich) => Liste("Debug").Contains(bereich.ToString());

		public string GetKrankenkassenName(string betriebsnummer) =>
			Eintraege("Krankenkasse").FirstOrDefault(k => k.Text("Betriebsnummer") == betriebsnummer)?.Text("Name") ?? string.Empty;

		public ILohnartenPlan GetLaPlan(string lohnartenPlan) =>
			Eintrag("LohnartenPlan", "Id", lohnartenPlan) is XElement plan ? new Lohnartenplan(Db, plan) : null;
	}

	internal class Lohnartenplan : Knoten, ILohnartenPlan, ILohnart
	{
		internal Lohnartenplan(Datenbank db, XElement element) : base(db, element)
		{
		}

		public ILohnart GetByNummer(int nummer, DateTime datum) =>
			Eintrag("Lohnart", "Nummer", nummer) is XElement lohnart ? new Lohnartenplan(Db, lohnart) : null;

		public string GetDaten(string feld) => Text(feld);
	}

	internal class LohnartTexte : ILohnartTexte
	{
		private readonly Firma _firma;
		private readonly uint _textTyp;

		internal LohnartTexte(Firma firma, uint textTyp)
		{
			_firma = firma;
			_textTyp = textTyp;
		}

		public bool GetLaText(uint nummer, bool flag, ref string text)
		{
			var eintrag = _firma.Eintraege("LohnartText").FirstOrDefault(t => t.Int("Nummer") == nummer && t.Int("TextTyp") == _textTyp);
			if (eintrag == null)
				return false;
			text = eintrag.Text("Text");
			return true;
		}
	}

	internal class Firma : Knoten, ILohnFirma, IMandant
	{
		internal Firma(Datenbank db, XElement element) : base(db, element)
		{
		}

		internal static Firma Suche(Datenbank db, uint nr) =>
			db.Wurzel.Eintrag("Mandant", "Nr", nr) is XElement mandant ? new Firma(db, mandant) : null;

		public int GetFirmNr() => Int("Nr");

		public string GetName() => Text("Name");

		public IPersonalListe GetPersonalListe() => new PersonalListe(Mitarbeiter.ToList());

		public string GetDaten(string feld) => Feldwert(feld);

		public bool DoKostIntegration() => Bool("KostIntegration");

		public List<string> GetKonfessionen(DateTime datum) =>
			Eintraege("Konfession")
				.Where(k => (k.Text("GueltigAb") == "" || k.Datum("GueltigAb") <= datum) && (k.Text("GueltigBis") == "" || k.Datum("GueltigBis") >= datum))
				.Select(k => k.Text("Kuerzel")).ToList();

		public Dictionary<int, string> GetKostenstellen() => Verzeichnis("Kostenstelle");

		public Dictionary<int, string> GetKostentraeger() => Verzeichnis("Kostentraeger");

		private Dictionary<int, string> Verzeichnis(string name) =>
			Eintraege(name).ToDictionary(k => k.Int("Nummer"), k => k.Text("Bezeichnung"));

		public string GetLAPlan(DateTime datum) => Text("LAPlan");

		public ILohnartTexte GetLohnartTexte(DateTime datum, uint abwTextTyp) => new LohnartTexte(this, abwTextTyp);

		public string MandantId => Text("Id");

		public uint MandantNr => (uint)Int("Nr");

		public string GetKurzbezeichnung() => Text("Kurzbezeichnung");

		public IProject GetProject(ProjektSachgebiet sachgebiet, int veranlagungsjahr)
		{
			switch (sachgebiet)
			{
				case ProjektSachgebiet.Lohn:
				case ProjektSachgebiet.PT_LOHN:
					return new LohnProjekt(this);
				case ProjektSachgebiet.Controlling:
					return Kinder("Kostkreis").Any() ? new Controlling.ControllingProjekt(this) : null;
				default:
					return null;
			}
		}

		internal IEnumerable<Mitarbeiter> Mitarbeiter => Kinder("Personal").Select(p => new Mitarbeiter(Db, p, this));

		internal ILohnBetrieb Betrieb(string interneNr) =>
			Eintrag("Betrieb", "InterneNr", interneNr) is XElement betrieb ? new Betrieb(Db, betrieb) : null;
	}

	internal class LohnProjekt : ILohnProjekt
	{
		private readonly Firma _firma;

		internal LohnProjekt(Firma firma) => _firma = firma;

		public bool IsAbstract => false;

		public string GetIndividuellenLAPlan(DateTime monat) => _firma.Text("IndividuellerLAPlan");

		public IPersonal GetPersonalByNummer(int personalNr, int personalLfdNr) =>
			_firma.Mitarbeiter.FirstOrDefault(p => p.Nummer == personalNr.ToString() && p.LaufendeNummer == personalLfdNr);

		public IPersonal GetPersonalByNetworkmemberId(string networkMemberId) =>
			_firma.Mitarbeiter.FirstOrDefault(p => string.Equals(p.Text("NetworkmemberId"), networkMemberId, StringComparison.OrdinalIgnoreCase));

		public IPersonalListe GetPersonalListe() => _firma.GetPersonalListe();

		public List<IPersonal> GetPersonalOneClick(DateTime monat) => _firma.Mitarbeiter.ToList<IPersonal>();

		/// <summary>Hängt das Import-Dokument an import.xml neben der Datenbank an; liefert die Zahl der Import-Sätze.</summary>
		public int UpdatePersonalDaten(XDocument importDocument)
		{
			string pfad = Path.Combine(_firma.Db.Ordner, "import.xml");
			var importe = File.Exists(pfad) ? XDocument.Load(pfad) : new XDocument(new XElement("Importe"));
			importe.Root.Add(importDocument.Root);
			importe.Save(pfad);
			return importDocument.Root.Elements().Count();
		}

		public void Dispose()
		{
		}
	}

	internal class Betrieb : Knoten, ILohnBetrieb
	{
		internal Betrieb(Datenbank db, XElement element) : base(db, element)
		{
		}

		public int GetInterneNr() => Int("InterneNr");

		public string GetName() => Text("Name");
	}

	internal class PersonalListe : IPersonalListe
	{
		private readonly List<Mitarbeiter> _liste;
		private int _position;

		internal PersonalListe(List<Mitarbeiter> liste) => _liste = liste;

		public IPersonal GetAt(int index)
		{
			_position = index;
			return index >= 0 && index < _liste.Count ? _liste[index] : null;
		}

		public IPersonal GetNext() => GetAt(_position + 1);

		public IEnumerator GetEnumerator() => _liste.GetEnumerator();
	}

	internal class Mitarbeiter : Knoten, IPersonal
	{
		internal Firma Firma { get; }

		internal Mitarbeiter(Datenbank db, XElement element, Firma firma) : base(db, element) => Firma = firma;

		public string Nummer => Text("Nummer");
		public int LaufendeNummer => Int("LaufendeNummer");
		public int NummerAlt => Int("NummerAlt");
		public int NummerNeu => Int("NummerNeu");
		public string RvVersNr => Text("RvVersNr");
		public int PID => Int("PID");
		public string Name => Text("Name");

		internal IEnumerable<Mitarbeiterversion> Versionen => Kinder("Version").Select(v => new Mitarbeiterversion(Db, v, this));

		public List<IPersonalVersion> GetVersionen(DateTime monat) =>
			Versionen.Where(v => v.AbrechnungsMonat.Year == monat.Year && v.AbrechnungsMonat.Month == monat.Month).ToList<IPersonalVersion>();

		/// <summary>Die Version (0: die letzte) des Monats; ohne Monat und Jahr (0, 0) unter allen Versionen.</summary>
		public IPersonalVersion GetVersion(int version, int versionMonat, int versionJahr) =>
			Versionen.Where(v => (versionMonat == 0 && versionJahr == 0) || (v.AbrechnungsMonat.Month == versionMonat && v.AbrechnungsMonat.Year == versionJahr))
				.Where(v => version == 0 || v.Version == version)
				.OrderBy(v => v.AbrechnungsMonat).ThenBy(v => v.Version).LastOrDefault();
	}

	internal class Mitarbeiterversion : Knoten, IPersonalVersion
	{
		private readonly Mitarbeiter _personal;

		internal Mitarbeiterversion(Datenbank db, XElement element, Mitarbeiter personal) : base(db, element, personal) => _personal = personal;

		public DateTime AbrechnungsMonat => Datum("AbrechnungsMonat");
		public int Version => Int("Version");
		public DateTime Abrechnungszeitpunkt => Datum("Abrechnungszeitpunkt");
		public DateTime VerrechnungsMonat => Datum("VerrechnungsMonat");
		public int ErsterAbrechnungstag => Int("ErsterAbrechnungstag");
		public int LetzterAbrechnungstag => Int("LetzterAbrechnungstag");
		public bool Abgerechnet => Bool("Abgerechnet");
		public bool Vortrag => Bool("Vortrag");
		public bool IsNullAbgerechnet => Bool("IsNullAbgerechnet");

		public string Daten(string feld) => Feldwert(feld);

		public int GetLohnBewegungenCount(DateTime monat) => Int("LohnBewegungenCount");

		public IPersonalAbrechnung GetAbrechnung() => Kinder("Abrechnung").Select(a => new Abrechnung(Db, a)).FirstOrDefault();

		public ILohnBetrieb GetBetrieb() => _personal.Firma.Betrieb(Text("Betrieb"));

		public DataTable GetFehlzeiten(bool p1, bool p2)
		{
			var tabelle = new DataTable();
			tabelle.Columns.Add("Von", typeof(DateTime));
			tabelle.Columns.Add("Bis", typeof(DateTime));
			tabelle.Columns.Add("Schluessel", typeof(string));
			tabelle.Columns.Add("Text", typeof(string));
			foreach (var fehlzeit in Eintraege("Fehlzeit"))
			{
				tabelle.Rows.Add(fehlzeit.Datum("Von"), fehlzeit.Datum("Bis"), fehlzeit.Text("Schluessel"), fehlzeit.Text("Text"));
			}
			return tabelle;
		}

		public string GetBetriebsnummer() => Text("Betriebsnummer");
		public string GetKrankenkasse(bool p1 = false, bool p2 = false, bool p3 = false) => Text("Krankenkasse");
		public int GetPersonengruppe() => Int("Personengruppe");
		public int GetStatuskennzeichen() => Int("Statuskennzeichen");
		public int GetBeitragsgruppeKV() => Int("BeitragsgruppeKV");
		public int GetBeitragsgruppeRV() => Int("BeitragsgruppeRV");
		public int GetBeitragsgruppeAV() => Int("BeitragsgruppeAV");
		public int GetBeitragsgruppePV() => Int("BeitragsgruppePV");
		public int GetKennzeichenATZ() => Int("KennzeichenATZ");
		public int GetAnzahlKinderU25() => Int("AnzahlKinderU25");
		public string GetKnappschaftBesonderheit() => Text("KnappschaftBesonderheit");
		public string GetNachname() => Text("Nachname");
		public string GetGeburtsname() => Text("Geburtsname");
		public string GetVorname() => Text("Vorname");
		public string GetGeschlecht() => Text("Geschlecht");
		public string GetLaenderkennzeichen() => Text("Laenderkennzeichen");
		public string GetPLZ() => Text("PLZ");
		public string GetOrt() => Text("Ort");
		public string GetStrasse(bool p) => Text("Strasse");
		public string GetEUVersNr() => Text("EUVersNr");
		public string GetGeburtsort() => Text("Geburtsort");
		public string GetStaatsangehoerigkeit() => Text("Staatsangehoerigkeit");
		public string GetRechtskreis() => Text("Rechtskreis");
		public string GetIBAN() => Text("IBAN");
		public string GetBIC() => Text("BIC");
		public string GetTaetigkeit() => Text("Taetigkeit");
		public string GetTaetigkeitsschluessel() => Text("Taetigkeitsschluessel");
		public string GetVersorgungswerk() => Text("Versorgungswerk");
		public string GetNameZusatzversorgung() => Text("NameZusatzversorgung");
		public string GetKnappschaftTaetigkeit() => Text("KnappschaftTaetigkeit");
		public string GetKnappschaftAbkehrgrund() => Text("KnappschaftAbkehrgrund");
		public string GetUmlagekasse() => Text("Umlagekasse");
		public string GetSteuerklasse() => Text("Steuerklasse");
		public DateTime GetEintritt() => Datum("Eintritt");
		public DateTime GetErsteintritt() => Datum("Ersteintritt");
		public DateTime GetAustritt() => Datum("Austritt");
		public DateTime GetGeburtsdatum() => Datum("Geburtsdatum");
		public DateTime GetTodesdatum() => Datum("Todesdatum");
		public DateTime GetATZBeginn() => Datum("ATZBeginn");
		public DateTime GetATZEnde() => Datum("ATZEnde");
		public DateTime GetFreistellungsphaseBeginn() => Datum("FreistellungsphaseBeginn");
		public DateTime GetBeginnWertguthaben() => Datum("BeginnWertguthaben");
		public DateTime GetEndeWertguthaben() => Datum("EndeWertguthaben");
		public DateTime GetBeginnFreistellungWertugthaben() => Datum("BeginnFreistellungWertugthaben");
		public double GetBeitragKVPrivat() => Zahl("BeitragKVPrivat");
		public double GetBeitragPVPrivat() => Zahl("BeitragPVPrivat");
		public double GetWoechentlicheArbeitszeit() => Zahl("WoechentlicheArbeitszeit");
		public double GetKinderfreibetrag() => Zahl("Kinderfreibetrag");
		public double GetSteuerfreibetrag() => Zahl("Steuerfreibetrag");
		public double GetSteuerfreibetragMonat() => Zahl("SteuerfreibetragMonat");
		public double GetHinzurechnungsbetragMonat() => Zahl("HinzurechnungsbetragMonat");
		public double GetResturlaubVorjahr() => Zahl("ResturlaubVorjahr");
		public double GetUrlaubGenommen() => Zahl("UrlaubGenommen");
		public double GetResturlaub() => Zahl("Resturlaub");
		public double GetUrlaubUnbezahlt() => Zahl("UrlaubUnbezahlt");
		public bool GetGeringverdiener() => Bool("Geringverdiener");
		public bool GetMehrfachbeschaeftigung() => Bool("Mehrfachbeschaeftigung");
		public bool GetMehrfachbezug() => Bool("Mehrfachbezug");
		public bool GetOefentlicherDienst() => Bool("OefentlicherDienst");
		public bool GetZVBau() => Bool("ZVBau");
		public bool GetBaulohn() => Bool("Baulohn");
		public bool GetGleitzone(bool p1, bool p2) => Bool("Gleitzone");
		public bool GetBefreiungVersicherungspflicht109() => Bool("BefreiungVersicherungspflicht109");
		public bool GetVerzichtANAnteilRV() => Bool("VerzichtANAnteilRV");
		public bool GetVerzichtRVFreiheit() => Bool("VerzichtRVFreiheit");
		public bool GetVerzichtRVPflicht() => Bool("VerzichtRVPflicht");
		public bool GetWertguthaben() => Bool("Wertguthaben");
		public bool GetATZAlt() => Bool("ATZAlt");
		public bool GetATZNeu() => Bool("ATZNeu");
		public bool GetElterneigenschaft() => Bool("Elterneigenschaft");
		public bool GetKindergeld() => Bool("Kindergeld");
		public bool GetVersorgungsbezug() => Bool("Versorgungsbezug");
		public bool GetRentenbezug() => Bool("Rentenbezug");
		public bool GetKnappschaft() => Bool("Knappschaft");
		public bool GetPVSachsen() => Bool("PVSachsen");
		public bool GetGleitzoneBefreiungKVPV() => Bool("GleitzoneBefreiungKVPV");
		public bool GetKirchensteuerpflicht() => Bool("Kirchensteuerpflicht");
		public bool IsMehrfachmeldung2022() => Bool("Mehrfachmeldung2022");
		public bool IsKVFreiwilligVersichert() => Bool("KVFreiwilligVersichert");
		public bool IsKVPrivatVersichert() => Bool("KVPrivatVersichert");
		public string GetHauptbetriebsnummer() => Text("Hauptbetriebsnummer");
		public List<string> GetBGTraeger() => Liste("BGTraeger");
		public List<string> GetBGMnr() => Liste("BGMnr");
		public List<string> GetBGUnternehmensNrs() => Liste("BGUnternehmensNrs");
		public List<string> GetGTS() => Liste("GTS");
		public List<string> GetBGGTS() => Liste("BGGTS");
		public List<int> GetGTSProzent() => Liste("GTSProzent").Select(int.Parse).ToList();
	}

	internal class Abrechnung : Knoten, IPersonalAbrechnung
	{
		internal Abrechnung(Datenbank db, XElement element) : base(db, element)
		{
		}

		public double GetBetrag(string feld) => Zahl(feld);
		public double GetKVZusatzSatz() => Zahl("KVZusatzSatz");
		public bool GetWertguthabenOst() => Bool("WertguthabenOst");
		public bool GetWertguthabenWest() => Bool("WertguthabenWest");

		public Dictionary<int, EUBPLohnart> GetEUBPLohnarten(out List<string> hinweis, out List<string> meldungen)
		{
			hinweis = Liste("Hinweis");
			meldungen = Liste("Meldung");
			int position = 0;
			return Eintraege("Lohnart").ToDictionary(l => ++position, l => new EUBPLohnart
			{
				Nummer = l.Text("Nummer"),
				Name = l.Text("Name"),
				Herkunft = l.Text("Herkunft"),
				Verwendung = l.Text("Verwendung"),
				KennzeichenBrutto = l.Text("KennzeichenBrutto"),
				KennzeichenSV = l.Text("KennzeichenSV"),
				KennzeichenUV = l.Text("KennzeichenUV"),
				KennzeichenSteuer = l.Text("KennzeichenSteuer"),
				KennzeichenSteuerPflicht = l.Text("KennzeichenSteuerPflicht"),
				KennzeichenPauschalsteuer = l.Text("KennzeichenPauschalsteuer"),
				dBezahlteMenge = l.Zahl("BezahlteMenge"),
				dFaktor = l.Zahl("Faktor"),
				dZuschlag = l.Zahl("Zuschlag"),
				dGesamtbetrag = l.Zahl("Gesamtbetrag"),
				dSteuerbetrag = l.Zahl("Steuerbetrag"),
				dSVBetrag = l.Zahl("SVBetrag")
			});
		}
	}
}
