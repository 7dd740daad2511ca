// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace RConnect.Definitions.Lohn
{
	public interface ILohnGlobal : IGlobalProjectDataFactory
	{
		ILohnFirma GetLohnFirma(uint firmNr);
		void InitLohnFelder();
		void DoUploadHybrid(int company, bool protocol, string transferDatensatz, DateTime since, DateTime until, string initialEntgelt, bool initialDontCountAsPre);
		void DoUploadHybrid(bool protocol, int company, string transferDatensatz, DateTime since, string pseudoNumber);
	}

	public interface ILohnFirma : IDisposable
	{
		int GetFirmNr();
		string GetName();
		IPersonalListe GetPersonalListe();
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
		List<IPersonalVersion> GetVersionen(DateTime monat);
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
