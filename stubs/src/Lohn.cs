// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;

namespace RConnect.Definitions.Lohn
{
	public interface ILohnGlobal : IGlobalProjectDataFactory
	{
		ILohnFirma GetLohnFirma(uint firmNr);
		void InitLohnFelder();
		void DoUploadHybrid(int company, bool protocol, string transferDatensatz, DateTime since, DateTime until, string initialEntgelt, bool initialDontCountAsPre);
		void DoUploadHybrid(bool protocol, int company, string transferDatensatz, DateTime since, string pseudoNumber);
		bool IsDebugMode(PersDebugBereich bereich);
		string GetKrankenkassenName(string betriebsnummer);
		ILohnartenPlan GetLaPlan(string lohnartenPlan);
	}

	public enum PersDebugBereich
	{
		prjdb_PersonalExterne
	}

	public interface ILohnProjekt : IProject
	{
		string GetIndividuellenLAPlan(DateTime monat);
		IPersonal GetPersonalByNummer(int personalNr, int personalLfdNr);
		IPersonal GetPersonalByNetworkmemberId(string networkMemberId);
		IPersonalListe GetPersonalListe();
		List<IPersonal> GetPersonalOneClick(DateTime monat);
		int UpdatePersonalDaten(XDocument importDocument);
	}

	public interface ILohnartenPlan
	{
		ILohnart GetByNummer(int nummer, DateTime datum);
	}

	public interface ILohnart
	{
		string GetDaten(string feld);
	}

	public interface ILohnartTexte
	{
		bool GetLaText(uint nummer, bool flag, ref string text);
	}

	public interface ILohnFirma : IDisposable
	{
		int GetFirmNr();
		string GetName();
		IPersonalListe GetPersonalListe();
		string GetDaten(string feld);
		bool DoKostIntegration();
		List<string> GetKonfessionen(DateTime datum);
		Dictionary<int, string> GetKostenstellen();
		Dictionary<int, string> GetKostentraeger();
		string GetLAPlan(DateTime datum);
		ILohnartTexte GetLohnartTexte(DateTime datum, uint abwTextTyp);
	}

	public interface ILohnBetrieb : IDisposable
	{
		int GetInterneNr();
		string GetName();
	}

	public interface IPersonalListe : IEnumerable
	{
		IPersonal GetAt(int index);
		IPersonal GetNext();
	}

	public interface IPersonal : IDisposable
	{
		string Nummer { get; }
		int LaufendeNummer { get; }
		int NummerAlt { get; }
		int NummerNeu { get; }
		string RvVersNr { get; }
		int PID { get; }
		string Name { get; }
		List<IPersonalVersion> GetVersionen(DateTime monat);
		IPersonalVersion GetVersion(int version, int versionMonat, int versionJahr);
	}

	public interface IPersonalVersion : IDisposable
	{
		DateTime AbrechnungsMonat { get; }
		int Version { get; }
		DateTime Abrechnungszeitpunkt { get; }
		DateTime VerrechnungsMonat { get; }
		int ErsterAbrechnungstag { get; }
		int LetzterAbrechnungstag { get; }
		bool Abgerechnet { get; }
		bool Vortrag { get; }
		bool IsNullAbgerechnet { get; }
		string Daten(string feld);
		int GetLohnBewegungenCount(DateTime monat);
		IPersonalAbrechnung GetAbrechnung();
		ILohnBetrieb GetBetrieb();
		DataTable GetFehlzeiten(bool p1, bool p2);
		string GetBetriebsnummer();
		string GetKrankenkasse(bool p1 = false, bool p2 = false, bool p3 = false);
		int GetPersonengruppe();
		int GetStatuskennzeichen();
		int GetBeitragsgruppeKV();
		int GetBeitragsgruppeRV();
		int GetBeitragsgruppeAV();
		int GetBeitragsgruppePV();
		int GetKennzeichenATZ();
		int GetAnzahlKinderU25();
		string GetKnappschaftBesonderheit();
		string GetNachname();
		string GetGeburtsname();
		string GetVorname();
		string GetGeschlecht();
		string GetLaenderkennzeichen();
		string GetPLZ();
		string GetOrt();
		string GetStrasse(bool p);
		string GetEUVersNr();
		string GetGeburtsort();
		string GetStaatsangehoerigkeit();
		string GetRechtskreis();
		string GetIBAN();
		string GetBIC();
		string GetTaetigkeit();
		string GetTaetigkeitsschluessel();
		string GetVersorgungswerk();
		string GetNameZusatzversorgung();
		string GetKnappschaftTaetigkeit();
		string GetKnappschaftAbkehrgrund();
		string GetUmlagekasse();
		string GetSteuerklasse();
		DateTime GetEintritt();
		DateTime GetErsteintritt();
		DateTime GetAustritt();
		DateTime GetGeburtsdatum();
		DateTime GetTodesdatum();
		DateTime GetATZBeginn();
		DateTime GetATZEnde();
		DateTime GetFreistellungsphaseBeginn();
		DateTime GetBeginnWertguthaben();
		DateTime GetEndeWertguthaben();
		DateTime GetBeginnFreistellungWertugthaben();
		double GetBeitragKVPrivat();
		double GetBeitragPVPrivat();
		double GetWoechentlicheArbeitszeit();
		double GetKinderfreibetrag();
		double GetSteuerfreibetrag();
		double GetSteuerfreibetragMonat();
		double GetHinzurechnungsbetragMonat();
		double GetResturlaubVorjahr();
		double GetUrlaubGenommen();
		double GetResturlaub();
		double GetUrlaubUnbezahlt();
		bool GetGeringverdiener();
		bool GetMehrfachbeschaeftigung();
		bool GetMehrfachbezug();
		bool GetOefentlicherDienst();
		bool GetZVBau();
		bool GetBaulohn();
		bool GetGleitzone(bool p1, bool p2);
		bool GetBefreiungVersicherungspflicht109();
		bool GetVerzichtANAnteilRV();
		bool GetVerzichtRVFreiheit();
		bool GetVerzichtRVPflicht();
		bool GetWertguthaben();
		bool GetATZAlt();
		bool GetATZNeu();
		bool GetElterneigenschaft();
		bool GetKindergeld();
		bool GetVersorgungsbezug();
		bool GetRentenbezug();
		bool GetKnappschaft();
		bool GetPVSachsen();
		bool GetGleitzoneBefreiungKVPV();
		bool GetKirchensteuerpflicht();
		bool IsMehrfachmeldung2022();
		bool IsKVFreiwilligVersichert();
		bool IsKVPrivatVersichert();
		string GetHauptbetriebsnummer();
		List<string> GetBGTraeger();
		List<string> GetBGMnr();
		List<string> GetBGUnternehmensNrs();
		List<string> GetGTS();
		List<string> GetBGGTS();
		List<int> GetGTSProzent();
	}

	public interface IPersonalAbrechnung : IDisposable
	{
		double GetBetrag(string feld);
		double GetKVZusatzSatz();
		bool GetWertguthabenOst();
		bool GetWertguthabenWest();
		Dictionary<int, EUBPLohnart> GetEUBPLohnarten(out List<string> hinweis, out List<string> meldungen);
	}

	/// <summary>Eine Lohnart der euBP-Datei.</summary>
	public class EUBPLohnart
	{
		public string Nummer { get; set; }
		public string Name { get; set; }
		public string Herkunft { get; set; }
		public string Verwendung { get; set; }
		public string KennzeichenBrutto { get; set; }
		public string KennzeichenSV { get; set; }
		public string KennzeichenUV { get; set; }
		public string KennzeichenSteuer { get; set; }
		public string KennzeichenSteuerPflicht { get; set; }
		public string KennzeichenPauschalsteuer { get; set; }
		public double dBezahlteMenge { get; set; }
		public double dFaktor { get; set; }
		public double dZuschlag { get; set; }
		public double dGesamtbetrag { get; set; }
		public double dSteuerbetrag { get; set; }
		public double dSVBetrag { get; set; }
	}
}
