/*
 * Builds fixed-width DSAN and DSLA text records from settled payroll versions of a range of
 * employees of one Mandant, and appends them to .dat files under a base path. The constructor does
 * all the work: it opens the payroll library, walks employee positions AnMin to AnMax and each
 * month from von to bis, filters and thins out the versions, and calls ErzeugeDSAN and ErzeugeDSLA
 * to format the records. Records are grouped per employee by a firm-plus-Betrieb key, and each
 * group becomes one header line in a file named after that key's Betriebsnummer and AnMin.
 * ErzeugeDSLA reports messages through ProtokollError into shared error and warning lists. Once
 * the library is closed, the constructor writes these lists out together with the Krankenkassen
 * collected per key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RConnect.Definitions;
using RConnect.Definitions.Enums;
using RConnect.Definitions.Lohn;
using Addison.Business.Lohn.Basis;
using Addison.Configuration;
using System.Text;

namespace euBP
{
	/// <summary>
	/// Holds the state of one export run: the fields are filled while the constructor walks the
	/// employees, and the dictionaries and lists are written to files at its end.
	/// </summary>
	class Erstellung
	{
		/// <summary>
		/// Lowest employee position of the run. It is part of every dsan and dsla file name, so
		/// runs over different ranges write to separate files.
		/// </summary>
		int _AnMin;
		/// <summary>
		/// Directory that Path.Combine joins with every output file name.
		/// </summary>
		string _euBPBasePath;

		/// <summary>
		/// Set, together with _abbruch, whenever GetEUBPLohnarten returns a hinweis entry in
		/// ErzeugeDSLA.
		/// </summary>
		bool _fehler = false;
		bool _abbruch = false;

		/// <summary>
		/// Formats one message and files it as an error or a warning. With a firmNr above zero the
		/// text gets a prefix, e.g. firmNr 12, name "Nord" and betrNr "123" give "Mandant 12 Nord
		/// (Betriebsnummer 123): text". With firmNr 0 the text stands alone. Entries are only
		/// collected here and are written to fehler.dat or warning.dat at the end of the
		/// constructor.
		/// </summary>
		private void ProtokollError(uint firmNr, string name, string betrNr, string text, bool error = true)
		{
			string fehler = string.Empty;
			if (firmNr > 0)
			{
				fehler = "Mandant " + firmNr.ToString();
				fehler += $" {name} (Betriebsnummer {betrNr}): {text}";
			}
			else
			{
				fehler = text;
			}
			if(error)
			{
				_fehlerListe.Add(fehler);
			}
			else
			{
				_warningListe.Add(fehler);
			}
		}
		/// <summary>
		/// Per betriebKey, the distinct non-empty Krankenkasse names in the order they were first
		/// met. Only versions whose Betriebsnummer passes the filter contribute. The constructor
		/// writes them to krankenkassen-&lt;key&gt;.dat at the end.
		/// </summary>
		Dictionary<string, List<string>> _krankenkassen = new Dictionary<string, List<string>>();
		/// <summary>
		/// Maps betriebKey to the Betriebsnummer of its most recent version. It is set before the
		/// filter check, so every key that later appears in dsan or dsla has an entry when the file
		/// name is built.
		/// </summary>
		Dictionary<string, string> _betriebsnummern = new Dictionary<string, string>();

		/// <summary>
		/// Message lists filled by ProtokollError, whose error argument picks the list.
		/// </summary>
		List<string> _fehlerListe = new List<string>();
		List<string> _warningListe = new List<string>();

		/// <summary>
		/// Runs the whole export on construction. logic and nameDb select the database, firmNr the
		/// Mandant, AnMin and AnMax the employee positions (both inclusive), von and bis the months
		/// (both inclusive), and betriebsnummern the Betriebsnummern whose records are written. If
		/// the library connection returns null, nothing is read or written, not even the error and
		/// warning files.
		/// </summary>
		public Erstellung(string logic, string nameDb, string euBPBasePath, uint firmNr, int AnMin, int AnMax, DateTime von, DateTime bis, List<string> betriebsnummern)
		{
			
			DateTime systemZeit = DateTime.Now;
			string sSystemZeit = IniAccess.GetLokaleEinstellung("Lohn", "Systemzeit", "", "todebug.ini");
			if (sSystemZeit != "")
				DateTime.TryParse(sSystemZeit, out systemZeit);

			_AnMin = AnMin;
			_euBPBasePath = euBPBasePath;

			// Shared connection to the database. Everything below, including the final file
			// writes, sits inside the non-null branch.
			IBOLibrary iBOLibrary = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.Shared, "", "", new DatabaseInformation(logic, nameDb));
			if (iBOLibrary != null)
			{
				// The context is held until all employees are done; it is disposed after
				// lohnGlobal and just before the library.
				IContext context = iBOLibrary.Lock();
				ILohnGlobal lohnGlobal = iBOLibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn) as ILohnGlobal;
				if (lohnGlobal != null)
				{
					ILohnFirma firma = lohnGlobal.GetLohnFirma(firmNr);
					if (firma != null)
					{
						lohnGlobal.InitLohnFelder();

						IPersonalListe personalListe = firma.GetPersonalListe();
						// Starts at position AnMin. The loop advances with GetNext and counts
						// positions in an, so it stops after AnMax or as soon as no employee is
						// returned.
						IPersonal personal = personalListe.GetAt(AnMin);
						int an = AnMin;
						while (personal != null && an <= AnMax)
						{
							// Per-employee buckets keyed by betriebKey. Each bucket becomes one
							// header line plus its records in the matching file, so an employee
							// who moved between Betriebe gets one line in each Betrieb's file.
							Dictionary<string, List<string>> dsla = new Dictionary<string, List<string>>();
							Dictionary<string, List<string>> dsan = new Dictionary<string, List<string>>();
							// Key of the Betrieb for which the last DSAN record was built. It is
							// declared per employee, so it carries across months.
							string betriebKeyDsan = string.Empty;
							// Passed by ref into every ErzeugeDSAN call for this employee, across
							// all months, so the last DBKN segment can be reused.
							string knappschaftCompare = string.Empty;
							// Steps month by month from von to bis inclusive. AddMonths keeps the
							// day of von where the month allows it, so a von of Jan 31 continues
							// with Feb 28 (or 29) and then the 28th of each later month.
							for (DateTime tagnachMonatsAnfang = von; tagnachMonatsAnfang <= bis; tagnachMonatsAnfang = tagnachMonatsAnfang.AddMonths(1))
							{

								// The sort orders by AbrechnungsMonat, then by Version ascending,
								// so versions of the same month sit next to each other with the
								// highest last. The two skip checks below rely on this order.
								List<IPersonalVersion> versionen = personal.GetVersionen(tagnachMonatsAnfang);
								versionen.Sort((v1, v2) => v1.AbrechnungsMonat != v2.AbrechnungsMonat ? (v1.AbrechnungsMonat < v2.AbrechnungsMonat ? -1 : 1) : (v1.Version < v2.Version ? -1 : 1));
								for (int i = 0; i < versionen.Count; i++)
								{
									var version = versionen[i];

									// Skips a version when the next one has the same month and
									// Abrechnungszeitpunkt and an equal or higher Version.
									// Example: month 01 with v1 and v2 sharing one
									// Abrechnungszeitpunkt processes only v2, while a v3 with
									// another Abrechnungszeitpunkt is kept as well.
									if (i + 1 < versionen.Count)
									{
										var next = versionen[i + 1];
										if (version.AbrechnungsMonat == next.AbrechnungsMonat && version.Abrechnungszeitpunkt == next.Abrechnungszeitpunkt && version.Version <= next.Version)
										{
											continue;
										}
									}
									// Second guard on the same group: drops an entry whose Version
									// is below that of its predecessor with the same month and
									// Abrechnungszeitpunkt.
									if (i > 0)
									{
										var prev = versionen[i - 1];
										if (version.AbrechnungsMonat == prev.AbrechnungsMonat && version.Abrechnungszeitpunkt == prev.Abrechnungszeitpunkt && version.Version < prev.Version)
										{
											continue;
										}
									}

									// Only settled versions that are not Vortrag go on. A
									// null-settled version 1 is left out, and so is a version with
									// no Lohnbewegungen in its month or with Personengruppe 998.
									if (version.Abgerechnet && !version.Vortrag)
									{
										if (!(version.IsNullAbgerechnet && version.Version == 1))
										{
											if (version.GetLohnBewegungenCount(version.AbrechnungsMonat) > 0 && version.GetPersonengruppe() != 998)
											{
												// betriebKey is the firm number alone, or the firm
												// number, "-" and the internal Betrieb number, e.g.
												// "12" or "12-3". betriebKeyName follows with the
												// firm or Betrieb name and is handed on to the
												// formatters for their messages.
												string betriebKey = string.Empty;
												string betriebKeyName = string.Empty;
												{
													int mandantNr = firma.GetFirmNr();
													betriebKey = mandantNr.ToString();
													betriebKeyName = firma.GetName();
												}
												ILohnBetrieb betrieb = version.GetBetrieb();
												if (betrieb != null)
												{
													betriebKey += "-" + betrieb.GetInterneNr();
													betriebKeyName = betrieb.GetName();
													// The Betrieb is disposed as soon as its number and
													// name have been read.
													betrieb.Dispose();
												}
												var betriebsNr = version.GetBetriebsnummer();
												_betriebsnummern[betriebKey] = betriebsNr;
												// The Betriebsnummer filter decides what is
												// exported. Versions outside it still update
												// _betriebsnummern but add no records and no
												// Krankenkasse.
												if (betriebsnummern.Contains(betriebsNr))
												{
													string krankenkasse = version.GetKrankenkasse();
													if (!string.IsNullOrEmpty(krankenkasse))
													{
														if (!_krankenkassen.ContainsKey(betriebKey))
														{
															_krankenkassen[betriebKey] = new List<string>();
														}
														if (!_krankenkassen[betriebKey].Contains(krankenkasse))
														{
															_krankenkassen[betriebKey].Add(krankenkasse);
														}
													}
													// A DSAN record is built when the Betrieb differs
													// from the one the last DSAN was built for, or for
													// the last version in this month's sorted list.
													// Within one Betrieb, the other versions of the
													// month yield only DSLA records.
													if (betriebKeyDsan != betriebKey || i == versionen.Count - 1)
													{
														// Remembered so that the next version of the same
														// Betrieb adds no DSAN, unless it is the last of its
														// month.
														betriebKeyDsan = betriebKey;
														string dsanZeile = ErzeugeDSAN(version, personal, ref knappschaftCompare, firmNr, betriebKeyName);
														// A new record is dropped when it equals the
														// bucket's last record from character 25 on. The
														// first 25 characters are the 8-digit
														// AbrechnungsMonat plus the 17-digit
														// Abrechnungszeitpunkt, so a record that differs
														// only in those is not repeated.
														if (!dsan.ContainsKey(betriebKey))
														{
															dsan[betriebKey] = new List<string>();
															dsan[betriebKey].Add(dsanZeile);
														}
														else if (!dsan[betriebKey].Last().Substring(25).Equals(dsanZeile.Substring(25))) // Heraus, wenn Zeiten nach LfdNr identisch sind
														{
															dsan[betriebKey].Add(dsanZeile);
														}
													}

													// Every version that passes the filter yields one
													// DSLA record, in contrast to the thinned-out DSAN
													// records.
													string dslaZeile = ErzeugeDSLA(version, firmNr, betriebKeyName);
													if (!dsla.ContainsKey(betriebKey))
													{
														dsla[betriebKey] = new List<string>();
													}
													dsla[betriebKey].Add(dslaZeile);
												}
											}
										}
									}
								}
								// The versions are disposed once the month is done; the buckets
								// keep only the formatted strings.
								foreach (var item in versionen)
									item.Dispose();
							}
							StringBuilder sbDsan;
							// Header per Betrieb bucket: 9-character record type, two 15-character
							// fields, version 08, 17-digit creation time, two flag characters, the
							// betriebKey in 100 characters, Nummer-LaufendeNummer in 20, RvVersNr
							// in 12 and a 3-digit record count. The records follow, then "E" and a
							// line break.
							foreach (var datei in dsan)
							{
								sbDsan = new StringBuilder();
								sbDsan.Append("DSANEUBP ");
								sbDsan.Append("22032953".PadRight(15, ' '));//Produkt-Bezeichnung
								sbDsan.Append("66667777".PadRight(15, ' '));
								sbDsan.Append("08"); // Version
								// FFF drops trailing zeros of the fraction, and the padding
								// restores 17 digits. At 10:15:30.100 the format gives 14 digits
								// plus "1", and two '0' are appended.
								sbDsan.Append(DateTime.Now.ToString("yyyyMMddHHmmssFFF").PadRight(17, '0')); // Zeitpunkt
								sbDsan.Append("0"); // Erklärungsart
								sbDsan.Append("0"); // Testkennzeichen
								// The Arbeitgeber field carries the internal betriebKey, not the
								// Betriebsnummer.
								sbDsan.Append(datei.Key.Left(100).PadRight(100, ' ')); // Arbeitgeber
								sbDsan.Append((personal.Nummer + "-" + personal.LaufendeNummer).Left(20).PadRight(20, ' ')); // internen Identifikator
								sbDsan.Append(personal.RvVersNr.Left(12).PadRight(12, ' '));
								sbDsan.Append(datei.Value.Count.ToString().Left(3).PadLeft(3, '0'));

								foreach (var line in datei.Value)
								{
									sbDsan.Append(line);
								}
								sbDsan.Append("E"); // END TAG
								sbDsan.Append(Environment.NewLine);
								// AppendAllText creates the file or extends it. Every employee of
								// the run therefore adds a line to the same
								// dsan-<Betriebsnummer>-<AnMin>.dat, and a repeated run appends to
								// what is already there.
								var filename = Path.Combine(_euBPBasePath, $"dsan-{_betriebsnummern[datei.Key]}-{_AnMin}.dat");
								File.AppendAllText(filename, sbDsan.ToString());
							}
							StringBuilder sbDsla;


							// Same header layout as DSAN, except that the record count has 4
							// digits here against 3 there.
							foreach (var datei in dsla)
							{
								sbDsla = new StringBuilder();
								sbDsla.Append("DSLAEUBP ");
								sbDsla.Append("22032953".PadRight(15, ' '));//Produkt-Bezeichnung
								sbDsla.Append("66667777".PadRight(15, ' '));
								sbDsla.Append("08"); // Version
								sbDsla.Append(DateTime.Now.ToString("yyyyMMddHHmmssFFF").PadRight(17, '0')); // Zeitpunkt
								sbDsla.Append("0"); // Erklärungsart
								sbDsla.Append("0"); // Testkennzeichen
								sbDsla.Append(datei.Key.Left(100).PadRight(100, ' ')); // Arbeitgeber
								sbDsla.Append((personal.Nummer + "-" + personal.LaufendeNummer).Left(20).PadRight(20, ' ')); // internen Identifikator
								sbDsla.Append(personal.RvVersNr.Left(12).PadRight(12, ' '));
								sbDsla.Append(datei.Value.Count.ToString().PadLeft(4, '0'));

								foreach (var line in datei.Value)
								{
									sbDsla.Append(line);
								}
								sbDsla.Append("E"); // END TAG
								sbDsla.Append(Environment.NewLine);
								var filename = Path.Combine(_euBPBasePath, $"dsla-{_betriebsnummern[datei.Key]}-{_AnMin}.dat");
								File.AppendAllText(filename, sbDsla.ToString());
							}
							// Each employee is disposed before the next one is fetched. GetNext is
							// only called while an has not passed AnMax.
							personal.Dispose(); // Schließe Personal
							an++;
							if (an <= AnMax)
								personal = personalListe.GetNext();
						}// Ende Personal-While
						// Disposal runs from inner to outer objects: firm, global payroll data,
						// context, library.
						firma.Dispose();
					}

					lohnGlobal.Dispose();
				}
				context.Dispose();
				iBOLibrary.Dispose(); // Schließe Mandanten
				iBOLibrary = null;

				// Krankenkassen are written only after the library is closed. Each key gets its
				// own file, which receives the key line and then one line per Kasse.
				if(_krankenkassen.Count > 0)
				{
					foreach(var krankenkassenListeImBetrieb in _krankenkassen)
					{
						var fileKK = Path.Combine(_euBPBasePath, $"krankenkassen-{krankenkassenListeImBetrieb.Key}.dat");
						File.AppendAllText(fileKK, $"{krankenkassenListeImBetrieb.Key}{Environment.NewLine}");
						foreach(var krankenkasse in krankenkassenListeImBetrieb.Value)
						{
							File.AppendAllText(fileKK, $"{krankenkasse}{Environment.NewLine}");
						}
					}
				}

				// Errors and warnings from ProtokollError go to fehler.dat and warning.dat, one
				// message per line. Each file is touched only when there is something to write.
				if(_fehlerListe.Count > 0)
				{
					var fileFH = Path.Combine(_euBPBasePath, "fehler.dat");
					foreach (var datei in _fehlerListe)
					{
						File.AppendAllText(fileFH, $"{datei}{Environment.NewLine}");
					}
				}
				if (_warningListe.Count > 0)
				{
					var fileWA = Path.Combine(_euBPBasePath, "warning.dat");
					foreach (var datei in _warningListe)
					{
						File.AppendAllText(fileWA, $"{datei}{Environment.NewLine}");
					}
				}
			}

		}

		/// <summary>
		/// Formats one fixed-width DSAN record from a payroll version: dates, personal data,
		/// insurance flags, BG entries and an optional DBKN segment. The record starts with the
		/// 8-digit month and the 17-digit Abrechnungszeitpunkt, which the caller ignores when it
		/// compares records. sKnappschaftCompare links the calls for one employee; firmNr and name
		/// are not read here.
		/// </summary>
		public string ErzeugeDSAN(IPersonalVersion version, IPersonal personal, ref string sKnappschaftCompare, uint firmNr, string name) // Datensatz für Anmeldung
		{
			// Scales a value by 10 to the power nachkommastellen, rounds it to whole digits and
			// pads it with zeros to laenge, spending one position on the sign when vorzeichen is
			// set. Example: -7.5 with 2, 11, true gives "-0000000750", and 38.5 with 2, 4, false
			// gives "3850". A value whose size is under 0.01 becomes laenge spaces, with no sign.
			string GetWert(double wert, int nachkommastellen, int laenge, bool vorzeichen) // Lokale Methode
			{
				if (Math.Abs(wert) >= 0.01)
				{
					wert *= Math.Pow(10, nachkommastellen);
					string sWert = Math.Abs(wert).ToString("F0");
					if (vorzeichen)
					{
						return (wert < 0 ? "-" : "+") + sWert.Left(laenge - 1).PadLeft(laenge - 1, '0');
					}
					return sWert.Left(laenge).PadLeft(laenge, '0');
				}
				return string.Empty.PadRight(laenge, ' ');
			}

			StringBuilder sb = new StringBuilder();


			sb.Append(version.AbrechnungsMonat.ToString("yyyyMMdd"));
			sb.Append(version.Abrechnungszeitpunkt.ToString("yyyyMMddHHmmssFFF").PadRight(17, '0'));
			// NummerAlt and NummerNeu are written only when above zero; otherwise the field is 20
			// spaces.
			sb.Append(personal.NummerAlt > 0 ? personal.NummerAlt.ToString().Left(20).PadRight(20, ' ') : string.Empty.PadRight(20, ' '));
			sb.Append(personal.NummerNeu > 0 ? personal.NummerNeu.ToString().Left(20).PadRight(20, ' ') : string.Empty.PadRight(20, ' '));
			// Ersteintritt, Austritt and the later dates treat DateTime.MinValue as unset and then
			// write 8 spaces. Eintritt has no such check and is formatted in every case.
			sb.Append(version.GetErsteintritt() != DateTime.MinValue ? version.GetErsteintritt().ToString("yyyyMMdd").PadRight(8, ' ') : string.Empty.PadRight(8, ' '));
			sb.Append(version.GetEintritt().ToString("yyyyMMdd").PadLeft(8, '0'));

			if (version.GetAustritt() != DateTime.MinValue)
			{
				sb.Append(version.GetAustritt().ToString("yyyyMMdd").PadRight(8, ' '));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			sb.Append(version.GetNachname().Left(30).PadRight(30, ' '));
			sb.Append(version.GetGeburtsname().Left(30).PadRight(30, ' '));
			sb.Append(version.GetVorname().Left(30).PadRight(30, ' '));
			string sGeschlecht;
			// Only the first letter counts, upper-cased. M, W and D pass through; anything else,
			// an empty value included, becomes X.
			switch (version.GetGeschlecht().Left(1).ToUpper())
			{
				case "M":
					sGeschlecht = "M";
					break;
				case "W":
					sGeschlecht = "W";
					break;
				case "D":
					sGeschlecht = "D";
					break;
				default:
					sGeschlecht = "X";
					break;
			}
			sb.Append(sGeschlecht);
			sb.Append(version.GetLaenderkennzeichen().Left(3).PadRight(3, ' '));
			sb.Append(version.GetPLZ().Left(10).PadRight(10, ' '));
			sb.Append(version.GetOrt().Left(34).PadRight(34, ' '));
			sb.Append(version.GetStrasse(true).Left(33).PadRight(33, ' '));
			// Nine blank positions stand between the street and the EU insurance number.
			sb.Append(string.Empty.PadRight(9, ' '));
			sb.Append(version.GetEUVersNr().Left(20).PadRight(20, ' '));
			sb.Append(version.GetGeburtsdatum() != DateTime.MinValue ? version.GetGeburtsdatum().ToString("yyyyMMdd").PadLeft(8, '0') : string.Empty.PadRight(8, ' '));
			sb.Append(version.GetGeburtsort().Left(34).PadRight(34, ' '));
			sb.Append(version.GetStaatsangehoerigkeit().Left(3).PadRight(3, ' '));

			sb.Append(version.GetTodesdatum() != DateTime.MinValue ? version.GetTodesdatum().ToString("yyyyMMdd").PadLeft(8, '0') : string.Empty.PadRight(8, ' '));
			// From an AbrechnungsMonat in 2025 on, the Rechtskreis position is a blank; earlier
			// months carry its first character.
			if (version.AbrechnungsMonat.Year >= 2025)
			{
				sb.Append(' ');
			}
			else
			{
				sb.Append(version.GetRechtskreis().Left(1).PadRight(1, ' '));
			}
			
			sb.Append(version.GetIBAN().Left(34).PadRight(34, ' '));
			sb.Append(version.GetBIC().Left(11).PadRight(11, ' '));

			// The replacements run after padding, and each swaps one character for one, so the
			// field stays 25 wide. They map õ, ³ and ¯ onto ä, ü and ß, and a non-breaking space
			// onto a space.
			sb.Append(version.GetTaetigkeit().Left(25).PadRight(25, ' ').Replace("õ", "ä").Replace("³", "ü").Replace("¯", "ß").Replace("\u00a0", " ")); // Name des ausgeübten Berufs 

			sb.Append(version.GetTaetigkeitsschluessel().Left(9).PadRight(9, ' '));
			sb.Append(version.GetGeringverdiener() ? "J" : "N");
			sb.Append(version.GetMehrfachbeschaeftigung() ? "J" : "N");
			sb.Append(version.GetMehrfachbezug() ? "J" : "N");
			// Values above 2 are written as 1, while 1 and 2 pass unchanged, and 0 or less leaves
			// a blank. For example, 3 gives "1".
			var statuskennzeichen = version.GetStatuskennzeichen();
			if (statuskennzeichen > 2) // 1 ist bei mehreren und bei einem Hauptgleitzone
				statuskennzeichen = 1;
			sb.Append(statuskennzeichen > 0 ? statuskennzeichen.ToString().Left(1).PadLeft(1, '0') : string.Empty.PadRight(1, ' '));
			sb.Append(version.GetKrankenkasse(true).Left(15).PadRight(15, ' '));
			// The private KV and PV contributions are scaled by 100 into 11 signed characters, or
			// 11 blanks when under 0.01.
			sb.Append(GetWert(version.GetBeitragKVPrivat(), 2, 11, true));
			sb.Append(GetWert(version.GetBeitragPVPrivat(), 2, 11, true));
			sb.Append(version.GetVersorgungswerk().Left(15).PadRight(15, ' '));
			// GetOefentlicherDienst takes precedence over GetZVBau: 1 for the first, else 2 for
			// the second, else 0.
			if (version.GetOefentlicherDienst())
			{
				sb.Append("1");
			}
			else if (version.GetZVBau())
			{
				sb.Append("2");
			}
			else
			{
				sb.Append("0");
			}
			sb.Append(version.GetNameZusatzversorgung().Left(35).PadRight(35, ' '));
			sb.Append(version.GetBaulohn() ? "J" : "N");
			sb.Append(GetWert(version.GetWoechentlicheArbeitszeit(), 2, 4, false));
			sb.Append(version.GetGleitzone(false, false) ? "J" : "N");
			sb.Append(version.GetBefreiungVersicherungspflicht109() ? "J" : "N");
			sb.Append(version.GetVerzichtANAnteilRV() ? "J" : "N");
			// Exactly one of these two positions carries J or N. An Eintritt before 2013 fills the
			// first (VerzichtRVFreiheit) and leaves the second blank; a later Eintritt does the
			// reverse.
			if (version.GetEintritt().Year < 2013)
				sb.Append(version.GetVerzichtRVFreiheit() ? "J" : "N");
			else
				sb.Append(" ");
			if (version.GetEintritt().Year >= 2013)
				sb.Append(version.GetVerzichtRVPflicht() ? "J" : "N");
			else
				sb.Append(" ");
			// The Wertguthaben flag and its three dates further down are suppressed whenever
			// either ATZ flag is set, just as ErzeugeDSLA writes DBWG only without ATZ.
			sb.Append(version.GetWertguthaben() && !version.GetATZAlt() && !version.GetATZNeu() ? "J" : "N");
			sb.Append(version.GetElterneigenschaft() ? "J" : "N");
			sb.Append(version.GetKindergeld() ? "J" : "N");
			sb.Append(version.GetVersorgungsbezug() ? "J" : "N");
			sb.Append(version.GetRentenbezug() ? "J" : "N");
			sb.Append(version.GetKennzeichenATZ().ToString().Left(1).PadLeft(1, '0'));
			sb.Append(version.GetATZAlt() ? "J" : "N");
			if (version.GetATZBeginn() != DateTime.MinValue)
			{
				sb.Append(version.GetATZBeginn().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			if (version.GetATZEnde() != DateTime.MinValue)
			{
				sb.Append(version.GetATZEnde().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			if (version.GetFreistellungsphaseBeginn() != DateTime.MinValue)
			{
				sb.Append(version.GetFreistellungsphaseBeginn().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			if (version.GetBeginnWertguthaben() != DateTime.MinValue && !version.GetATZAlt() && !version.GetATZNeu())
			{
				sb.Append(version.GetBeginnWertguthaben().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			if (version.GetEndeWertguthaben() != DateTime.MinValue && !version.GetATZAlt() && !version.GetATZNeu())
			{
				sb.Append(version.GetEndeWertguthaben().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			if (version.GetBeginnFreistellungWertugthaben() != DateTime.MinValue && !version.GetATZAlt() && !version.GetATZNeu())
			{
				sb.Append(version.GetBeginnFreistellungWertugthaben().ToString("yyyyMMdd").PadLeft(8, '0'));
			}
			else
			{
				sb.Append(string.Empty.PadRight(8, ' '));
			}
			sb.Append(version.GetKnappschaft() ? "J" : "N");
			sb.Append("N");

			var BGTraeger = version.GetBGTraeger();
			// Before 2023 the BG numbers come from GetBGMnr, from 2023 on from
			// GetBGUnternehmensNrs.
			var BGUnternehmenNrs = version.AbrechnungsMonat.Year < 2023 ? version.GetBGMnr() : version.GetBGUnternehmensNrs();
			var GTS = version.GetGTS();
			var BGGTS = version.GetBGGTS();
			var GTSProzente = version.GetGTSProzent();

			// One digit holds the count of GTS percentages. The loop then writes one 61-character
			// block per percentage (15 + 20 + 15 + 8 + 3), filling missing entries of the shorter
			// parallel lists with spaces.
			sb.Append(GTSProzente.Count.ToString().Left(1).PadLeft(1, '0'));
			for (int i = 0; i < GTSProzente.Count; i++)
			{
				sb.Append(i < BGTraeger.Count ? BGTraeger[i].Left(15).PadRight(15, ' ') : string.Empty.PadRight(15, ' '));
				sb.Append(i < BGUnternehmenNrs.Count ? BGUnternehmenNrs[i].Left(20).PadRight(20, ' ') : string.Empty.PadRight(20, ' '));
				sb.Append(i < BGGTS.Count ? BGGTS[i].Left(15).PadRight(15, ' ') : string.Empty.PadRight(15, ' '));
				sb.Append(i < GTS.Count ? GTS[i].Left(8).PadRight(8, ' ') : string.Empty.PadRight(8, ' '));
				sb.Append(GTSProzente[i].ToString().Left(3).PadLeft(3, '0'));
			}
			// DBKN segment: 2-digit month, 5-character activity, 4 blanks, Besonderheit, then
			// either the Austritt date with a 2-digit Abkehrgrund or 10 blanks.
			if (version.GetKnappschaft())
			{
				sb.Append("DBKN");
				string compareLine = version.AbrechnungsMonat.ToString("MM");
				compareLine += version.GetKnappschaftTaetigkeit().Left(5).PadRight(5, ' ');
				compareLine += string.Empty.PadRight(4, ' ');
				compareLine += version.GetKnappschaftBesonderheit().ToString();
				if (version.GetAustritt() != DateTime.MinValue)
				{
					compareLine += version.GetAustritt().ToString("yyyyMMdd");
					compareLine += version.GetKnappschaftAbkehrgrund().Left(2).PadLeft(2, '0');
				}
				else
				{
					compareLine += string.Empty.PadRight(10, ' ');
				}
				// If the new segment matches the previous one from character 2 on, the previous
				// string is reused, older month included. Example: identical January and February
				// data both write "01…", which lets the caller's comparison from character 25
				// treat an otherwise equal February record as a repeat.
				if (sKnappschaftCompare.Length > 2 && sKnappschaftCompare.Substring(2).Equals(compareLine.Substring(2)))
				{
					sb.Append(sKnappschaftCompare);
				}
				else
				{
					sKnappschaftCompare = compareLine;
					sb.Append(sKnappschaftCompare);
				}
			} // Ende DBKN
			return sb.ToString();
		}

		/// <summary>
		/// Formats one DSLA record for a version. It writes the period and timestamp, then, when a
		/// settlement exists, days, contribution groups, the Krankenkasse block, gross amounts,
		/// taxes, contributions, hours, the Lohnart entries and the DBFZ, DBKG, DBAT and DBWG
		/// segments. Without a settlement only the first 36 characters are returned. Messages from
		/// GetEUBPLohnarten go to ProtokollError under firmNr and name.
		/// </summary>
		public string ErzeugeDSLA(IPersonalVersion version, uint firmNr, string name)
		{
			// Uses the same scaling as in ErzeugeDSAN and differs only for values under 0.01:
			// numerisch gives zeros, otherwise spaces, and vorzeichen adds a leading "+". With
			// laenge 11, signed numeric gives "+0000000000", signed non-numeric gives "+" and ten
			// spaces, and unsigned numeric gives eleven zeros.
			string GetWert(double wert, int nachkommastellen, int laenge, bool vorzeichen, bool numerisch) // Lokale Methode
			{
				if (Math.Abs(wert) >= 0.01)
				{
					wert *= Math.Pow(10, nachkommastellen);
					string sWert = Math.Abs(wert).ToString("F0");
					if (vorzeichen)
					{
						return (wert < 0 ? "-" : "+") + sWert.Left(laenge - 1).PadLeft(laenge - 1, '0');
					}
					return sWert.Left(laenge).PadLeft(laenge, '0');
				}
				if (numerisch)
				{
					return vorzeichen ? "+".PadRight(laenge, '0') : string.Empty.PadRight(laenge, '0');
				}
				return vorzeichen ? "+".PadRight(laenge, ' ') : string.Empty.PadRight(laenge, ' ');
			}


			StringBuilder sb = new StringBuilder();

			// These opening fields take 6 + 2 + 2 + 6 + 1 + 17 + 2 = 36 characters.
			sb.Append(version.AbrechnungsMonat.ToString("yyyyMM"));
			sb.Append(version.ErsterAbrechnungstag.ToString().PadLeft(2, '0'));
			sb.Append(version.LetzterAbrechnungstag.ToString().PadLeft(2, '0'));
			sb.Append(version.VerrechnungsMonat.ToString("yyyyMM"));
			// Version 1 is marked E, any higher version K.
			sb.Append(version.Version > 1 ? "K" : "E");


			sb.Append(version.Abrechnungszeitpunkt.ToString("yyyyMMddHHmmssFFF").PadRight(17, '0'));
			sb.Append("00");

			// Everything from here on needs the settlement, which is disposed at the end of this
			// block.
			IPersonalAbrechnung abrechnung = version.GetAbrechnung();
			if (abrechnung != null)
			{

				sb.Append(abrechnung.GetBetrag("SVEBZVJ") >= 0.01 ? "J" : "N");
				// Convert.ToInt32 rounds the day counts half to even, e.g. 29.5 gives 30 and 28.5
				// gives 28.
				sb.Append(Convert.ToInt32(abrechnung.GetBetrag("SVTage")).ToString().Left(2).PadLeft(2, '0'));
				sb.Append(Convert.ToInt32(abrechnung.GetBetrag("KVTage")).ToString().Left(2).PadLeft(2, '0'));
				sb.Append(Convert.ToInt32(abrechnung.GetBetrag("RVTage")).ToString().Left(2).PadLeft(2, '0'));
				sb.Append(Convert.ToInt32(abrechnung.GetBetrag("AVTage")).ToString().Left(2).PadLeft(2, '0'));
				// PV days repeat the KV days when the PV contribution group is above zero;
				// otherwise the field is 00.
				sb.Append(Convert.ToInt32(version.GetBeitragsgruppePV()) > 0 ? Convert.ToInt32(abrechnung.GetBetrag("KVTage")).ToString().Left(2).PadLeft(2, '0') : "00");
				sb.Append(Convert.ToInt32(abrechnung.GetBetrag("Steuertage")).ToString().Left(2).PadLeft(2, '0'));
				// J when the employee has no Elterneigenschaft.
				sb.Append(version.GetElterneigenschaft() ? "N" : "J"); // Kinderlosenzuschlag 
				// For months from July 2023, a parent gets the number of children under 25 when it
				// is 2 or more, otherwise 0. Earlier months always write 0.
				if (version.AbrechnungsMonat >= new DateTime(2023, 7, 1) && version.GetElterneigenschaft())
				{
					int kinderunter25Anzahl = version.GetAnzahlKinderU25();
					sb.Append(kinderunter25Anzahl >= 2 ? kinderunter25Anzahl : 0);
				}
				else
				{
					sb.Append(0);
				}
				sb.Append(version.GetPVSachsen() ? "J" : "N");
				// Mehrfachmeldung2022 cases write Personengruppe 109. Groups of 900 and up, and
				// group 190, give 000.
				if (version.IsMehrfachmeldung2022())
					sb.Append("109");
				else if (version.GetPersonengruppe() < 900 && version.GetPersonengruppe() != 190)
				{
					sb.Append(version.GetPersonengruppe().ToString().Left(3).PadLeft(3, '0'));
				}
				else
				{
					sb.Append("".PadRight(3, '0'));
				}
				// Under Mehrfachmeldung2022 with Gleitzone exemption for KV and PV, the KV group
				// is written as 0.
				if (version.IsMehrfachmeldung2022())
				{
					if (version.GetGleitzoneBefreiungKVPV())
					{
						sb.Append(0);
					}
					else
					{
						sb.Append(Convert.ToInt32(version.GetBeitragsgruppeKV()).ToString().Left(1).PadLeft(1, '0'));
					}
					sb.Append(Convert.ToInt32(version.GetBeitragsgruppeRV()).ToString().Left(1).PadLeft(1, '0'));
				}
				else
				{
					sb.Append(Convert.ToInt32(version.GetBeitragsgruppeKV()).ToString().Left(1).PadLeft(1, '0'));
					sb.Append(Convert.ToInt32(version.GetBeitragsgruppeRV()).ToString().Left(1).PadLeft(1, '0'));
				}
				sb.Append(Convert.ToInt32(version.GetBeitragsgruppeAV()).ToString().Left(1).PadLeft(1, '0'));
				sb.Append(Convert.ToInt32(version.GetBeitragsgruppePV()).ToString().Left(1).PadLeft(1, '0'));

				// The KV Zusatzsatz is written only for KV groups other than 0, 6 and 9 (e.g. 1.7
				// becomes "0170"); otherwise the field is 4 blanks.
				if (Convert.ToInt32(version.GetBeitragsgruppeKV()) != 0 && 
				    Convert.ToInt32(version.GetBeitragsgruppeKV()) != 6 && 
				    Convert.ToInt32(version.GetBeitragsgruppeKV()) != 9)
				{
					sb.Append(GetWert(abrechnung.GetKVZusatzSatz(), 2, 4, false, true));
				}
				else
				{
					sb.Append("".PadLeft(4, ' '));
				}
				// For Personengruppen of 900 and up, and for 190, the whole Krankenkasse block is
				// replaced by 35 blanks. That is the width of 15 + 1 + 4 + 15 in the other path.
				if (version.GetPersonengruppe() < 900 && version.GetPersonengruppe() != 190)
				{
					sb.Append(version.GetKrankenkasse(false).Left(15).PadRight(15, ' '));
					if (version.IsMehrfachmeldung2022())
					{
						sb.Append("J");
						sb.Append(version.GetGleitzoneBefreiungKVPV() ? 6 : 0);
						sb.Append(version.GetBeitragsgruppeRV());
						sb.Append(0);
						sb.Append(0);
					}
					else
					{
						sb.Append("N");
						sb.Append(' ');
						sb.Append(' ');
						sb.Append(' ');
						sb.Append(' ');
					}

					sb.Append(version.GetUmlagekasse().Left(15).PadRight(15, ' '));
				}
				else
				{
					sb.Append("".PadRight(35));
				}
				// The U1 percentage is written only when Umlage1Lfd has an amount.
				if (Math.Abs(abrechnung.GetBetrag("Umlage1Lfd")) >= 0.01)
				{
					sb.Append(GetWert(abrechnung.GetBetrag("U1Proz"), 2, 4, false, true));
				}
				else
				{
					sb.Append("".PadRight(4, ' '));
				}
				sb.Append("EUR"); // Währungskennzeichen
				sb.Append(GetWert(abrechnung.GetBetrag("GeringfPauschLohnSteuer"), 2, 11, true, false));
				sb.Append(version.GetSteuerklasse().Left(1).PadRight(1, ' '));
				sb.Append(version.GetKirchensteuerpflicht() ? "J" : "N");
				sb.Append(GetWert(version.GetKinderfreibetrag(), 1, 3, false, false));
				sb.Append(GetWert(version.GetSteuerfreibetrag(), 2, 10, false, false));
				sb.Append(GetWert(version.GetSteuerfreibetragMonat(), 2, 10, false, false));
				sb.Append(GetWert(abrechnung.GetBetrag("Gesamtbrutto"), 2, 11, true, true));
				sb.Append(GetWert(abrechnung.GetBetrag("SVBruttoLfd"), 2, 11, true, false));
				// A Geringf tax gross is split. Minus SVEinmalbezug and SVEBZVJ, it joins the
				// running tax gross here, and those two amounts join Einmalbezug further down.
				// Example: 600, 100 and 0 add 500 here and 100 there.
				double dSteuerbruttoLfd = Math.Abs(abrechnung.GetBetrag("GeringfSteuerbrutto")) >= 0.01 ? (abrechnung.GetBetrag("GeringfSteuerbrutto") - abrechnung.GetBetrag("SVEinmalbezug") - abrechnung.GetBetrag("SVEBZVJ")) : 0; // Ohne Einmalbezug + Vorjahr
				sb.Append(GetWert(abrechnung.GetBetrag("SteuerbruttoLfd") + dSteuerbruttoLfd, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVBruttoLfd") + abrechnung.GetBetrag("FiktKVIfSG"), 2, 11, true, false));
				// A non-empty Versorgungswerk zeroes every RV amount of this record. GetWert(0, 2,
				// 11, true, false) gives "+" and ten spaces.
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVBruttoLfd") + abrechnung.GetBetrag("FiktRVIfSG"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVBruttoLfd") + abrechnung.GetBetrag("FiktAVIfSG"), 2, 11, true, false));
				// PV amounts count only with a PV contribution group above zero.
				sb.Append(Convert.ToInt32(version.GetBeitragsgruppePV()) > 0 ? GetWert(abrechnung.GetBetrag("PVBruttoLfd") + abrechnung.GetBetrag("FiktPVIfSG"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("Umlagebrutto"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("InsolvenzbruttoLfd"), 2, 11, true, false));
				// Before 2016 the BG gross comes from BGBruttoGek. From 2016 on it is the sum of
				// BG92Entgelt1 to BG92Entgelt9.
				if (version.AbrechnungsMonat.Year < 2016)
					sb.Append(GetWert(abrechnung.GetBetrag("BGBruttoGek"), 2, 11, true, true)); // muß im Datumsbereich der BG-Prozente sein
				else // analog Aufruf in BGEDIBrutto.cs
				{
					var summeAlleBeitraege = 
						abrechnung.GetBetrag("BG92Entgelt1") 
						+ abrechnung.GetBetrag("BG92Entgelt2")
						+ abrechnung.GetBetrag("BG92Entgelt3") 
						+ abrechnung.GetBetrag("BG92Entgelt4")
						+ abrechnung.GetBetrag("BG92Entgelt5") 
						+ abrechnung.GetBetrag("BG92Entgelt6")
						+ abrechnung.GetBetrag("BG92Entgelt7") 
						+ abrechnung.GetBetrag("BG92Entgelt8")
						+ abrechnung.GetBetrag("BG92Entgelt9");
					sb.Append(GetWert(summeAlleBeitraege, 2, 11, true, true));
				}
				sb.Append(GetWert(abrechnung.GetBetrag("LohnsteuerLfd"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("SolidarzuschLfd"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KirchSteuerLfd"), 2, 11, true, false));
				// The KV employer share leaves out the Zusatz part and the WAG, Kug and Qg shares,
				// which DBKG carries instead.
				sb.Append(GetWert(abrechnung.GetBetrag("KVLFDAG") - abrechnung.GetBetrag("KVLFDAGZusatz") - abrechnung.GetBetrag("KVWAGAGOhneZusatz") - abrechnung.GetBetrag("KVKugAGOhneZusatz") - abrechnung.GetBetrag("KVQgAGOhneZusatz"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVAGZusatz") - abrechnung.GetBetrag("KVAGZusatzLJ") - abrechnung.GetBetrag("KVWAGAGZusatz") - abrechnung.GetBetrag("KVKugAGZusatz") - abrechnung.GetBetrag("KVQgAGZusatz"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVLFDANOhneZusatz"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVLFDANZusatz"), 2, 11, true, false));
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVAG") - abrechnung.GetBetrag("RVAGLJ") - abrechnung.GetBetrag("RVAtzAG") - abrechnung.GetBetrag("RVAtzAGLJ") - abrechnung.GetBetrag("RVWAGAG") - abrechnung.GetBetrag("RVKugAG") - abrechnung.GetBetrag("RVQgAG"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVLFDAN"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVLFDAG"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVLFDAN"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("PVLFDAG") - abrechnung.GetBetrag("PVWAGAG") - abrechnung.GetBetrag("PVKugAG") - abrechnung.GetBetrag("PVQgAG"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("PVLFDAN"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("Umlage1Lfd"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("Umlage2Lfd"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("UmlageIGLfd"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("SVEinmalbezug"), 2, 11, true, false));
				double dEinmalbezug = Math.Abs(abrechnung.GetBetrag("GeringfSteuerbrutto")) >= 0.01 ? (abrechnung.GetBetrag("SVEinmalbezug") + abrechnung.GetBetrag("SVEBZVJ")) : 0; // Einmalbezug + Vorjahr
				sb.Append(GetWert(abrechnung.GetBetrag("Einmalbezug") + dEinmalbezug, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("EBZLohnsteuer"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("EBZSolidarzusch"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("EBZKirchSteuer"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVEBZverbeitr") + abrechnung.GetBetrag("KVVerbVJ"), 2, 11, true, false));
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVEBZverbeitr") + abrechnung.GetBetrag("RVVerbVJ"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVEBZverbeitr") + abrechnung.GetBetrag("AVVerbVJ"), 2, 11, true, false));
				sb.Append(Convert.ToInt32(version.GetBeitragsgruppePV()) > 0 ? GetWert(abrechnung.GetBetrag("KVEBZverbeitr") + abrechnung.GetBetrag("KVVerbVJ"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("UmlageIGEBZ") + abrechnung.GetBetrag("UmlageIGVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVAGOhneZusatzLJ") + abrechnung.GetBetrag("KVAGOhneZusatzVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVAGZusatzLJ") + abrechnung.GetBetrag("KVAGZusatzVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVANOhneZusatzLJ") + abrechnung.GetBetrag("KVANOhneZusatzVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KVANZusatzLJ") + abrechnung.GetBetrag("KVANZusatzVJ"), 2, 11, true, false));
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVAGLJ") + abrechnung.GetBetrag("RVAGVJ"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(string.IsNullOrEmpty(version.GetVersorgungswerk()) ? GetWert(abrechnung.GetBetrag("RVANLJ") + abrechnung.GetBetrag("RVANVJ"), 2, 11, true, false) : GetWert(0, 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVAGLJ") + abrechnung.GetBetrag("AVAGVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("AVANLJ") + abrechnung.GetBetrag("AVANVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("PVAGLJ") + abrechnung.GetBetrag("PVAGVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("PVANLJ") + abrechnung.GetBetrag("PVANVJ"), 2, 11, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("UmlIGLJ") + abrechnung.GetBetrag("UmlIGVJ"), 2, 11, true, false));
				// The largest of the four Gleitzone bases is written.
				sb.Append(GetWert(
					Math.Max(
						abrechnung.GetBetrag("GleitzBemGrundlage_PV"),
						Math.Max(
							abrechnung.GetBetrag("GleitzBemGrundlage_AV"),
							Math.Max(
								abrechnung.GetBetrag("GleitzBemGrundlage_KV"),
								abrechnung.GetBetrag("GleitzBemGrundlage_RV")
							)
						)
					),
					2,
					11,
					true,
					false)
				); // IBV_GBGGB_KV  UG13465
				sb.Append(GetWert(version.GetHinzurechnungsbetragMonat(), 2, 11, true, false));
				// The vacation fields are written only for Baulohn; otherwise they are 6, 5, 6 and
				// 5 blanks.
				sb.Append(version.GetBaulohn() ? GetWert(version.GetResturlaubVorjahr(), 2, 6, true, false) : string.Empty.PadRight(6, ' '));
				sb.Append(version.GetBaulohn() ? GetWert(version.GetUrlaubGenommen(), 2, 5, false, false) : string.Empty.PadRight(5, ' '));
				sb.Append(version.GetBaulohn() ? GetWert(version.GetResturlaub(), 2, 6, true, false) : string.Empty.PadRight(6, ' '));
				sb.Append(version.GetBaulohn() ? GetWert(version.GetUrlaubUnbezahlt(), 2, 5, false, false) : string.Empty.PadRight(5, ' '));
				sb.Append(GetWert(abrechnung.GetBetrag("Nettobetrag"), 2, 11, true, true));
				sb.Append(GetWert(abrechnung.GetBetrag("Zahlbetrag"), 2, 11, true, true));
				// Day counts use no decimals, so 21 days gives "+21".
				sb.Append(GetWert(abrechnung.GetBetrag("ArbTage"), 0, 3, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("FehlTage"), 0, 3, true, false));
				sb.Append(GetWert(version.GetBaulohn() ? abrechnung.GetBetrag("BezahlteStd") : 0, 2, 6, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KrankTage"), 0, 3, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("KrankStd"), 2, 6, true, false));
				sb.Append(GetWert(version.GetBaulohn() ? abrechnung.GetBetrag("ProduktivStd") : 0, 2, 6, true, false));
				sb.Append(GetWert(abrechnung.GetBetrag("BezUebStd"), 2, 6, true, false));

				sb.Append(GetWert(abrechnung.GetBetrag("DoppelbesteuerungsAb"), 2, 11, true, false));

				// DBEZ-Datensätze
				List<string> hinweis;
				List<string> meldungen;
				// Each hinweis entry becomes an error and sets both flags, and each meldungen
				// entry becomes a warning. The record is built in either case.
				var eubpLohnarten = abrechnung.GetEUBPLohnarten(out hinweis, out meldungen);
				foreach (string text in hinweis)
				{
					ProtokollError(firmNr, name, version.GetBetriebsnummer(), text, true);
					
					_abbruch = true;
					_fehler = true;
				}
				foreach (string text in meldungen)
				{
					ProtokollError(firmNr, name, version.GetBetriebsnummer(), text, false);
				}

				// The count of Lohnart entries, as 3 digits.
				sb.Append(eubpLohnarten.Count.ToString().Left(3).PadLeft(3, '0'));

				// Seven J/N positions follow: Fehlzeiten for DBFZ, Kug or WAG for DBKG, N, ATZ for
				// DBAT, N, Wertguthaben without ATZ for DBWG, N. Each flag uses the same condition
				// as its segment below, so a change to one needs the same change to the other.
				var table = version.GetFehlzeiten(true, true);
				sb.Append(table.Rows.Count > 0 ? "J" : "N");
				var kugArt =
					abrechnung.GetBetrag("KugAusbezahlt") >= 0.01 ||
					abrechnung.GetBetrag("KugAA") >= 0.01 ||
					abrechnung.GetBetrag("KugKrankAA") >= 0.01 ||
					abrechnung.GetBetrag("KrkGHoehKugDM") >= 0.01 ||
					abrechnung.GetBetrag("QGAusbezahlt") >= 0.01;
				var wagArt =
					abrechnung.GetBetrag("WAGAusbezahlt") >= 0.01 ||
					abrechnung.GetBetrag("SKugAA") >= 0.01 ||
					abrechnung.GetBetrag("SKugKrankAA") >= 0.01 ||
					abrechnung.GetBetrag("KrkGHoehWAGDM") >= 0.01;
				sb.Append(kugArt || wagArt ? "J" : "N");
				sb.Append("N");
				sb.Append(version.GetATZAlt() || version.GetATZNeu() ? "J" : "N");
				sb.Append("N");
				sb.Append((abrechnung.GetWertguthabenOst() || abrechnung.GetWertguthabenWest()) && (!version.GetATZAlt() && !version.GetATZNeu()) ? "J" : "N");
				sb.Append("N");

				// One entry per Lohnart: a 15-character number, a 100-character name and eight
				// one-character flags, then quantity, factor with 4 decimals, surcharge and three
				// amounts.
				foreach (var lohnart in eubpLohnarten)
				{
					sb.Append(lohnart.Value.Nummer.Left(15).PadRight(15, ' '));
					sb.Append(lohnart.Value.Name.Left(100).PadRight(100, ' '));
					sb.Append(lohnart.Value.Herkunft.PadLeft(1, ' '));
					sb.Append(lohnart.Value.Verwendung.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenBrutto.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenSV.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenUV.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenSteuer.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenSteuerPflicht.PadLeft(1, ' '));
					sb.Append(lohnart.Value.KennzeichenPauschalsteuer.PadLeft(1, ' '));
					sb.Append(GetWert(lohnart.Value.dBezahlteMenge, 2, 8, true, false));
					sb.Append(GetWert(lohnart.Value.dFaktor, 4, 13, true, false));
					sb.Append(GetWert(lohnart.Value.dZuschlag, 2, 6, true, false));
					sb.Append(GetWert(lohnart.Value.dGesamtbetrag, 2, 11, true, true));
					sb.Append(GetWert(lohnart.Value.dSteuerbetrag, 2, 11, true, true));
					sb.Append(GetWert(lohnart.Value.dSVBetrag, 2, 11, true, true));
				}


				// DBFZ: a 2-digit row count, then per row column 2 as a 10-character key, column 3
				// as a 200-character text, and the days of the from and to dates in columns 0 and
				// 1.
				if (table.Rows.Count > 0)
				{
					sb.Append("DBFZ");
					sb.Append(table.Rows.Count.ToString().PadLeft(2, '0'));
					foreach (DataRow row in table.Rows)
					{
						sb.Append(Convert.ToString(row[2]).PadRight(10, ' ')); // 1760 GSchl
						sb.Append(Convert.ToString(row[3]).PadRight(200, ' ')); // 1759 GText
						sb.Append(Convert.ToDateTime(row[0]).Day.ToString().PadLeft(2, '0')); // 1853 GVon
						sb.Append(Convert.ToDateTime(row[1]).Day.ToString().PadLeft(2, '0')); // 1854 GBis
					}
				}
				if(kugArt || wagArt)
				{
					sb.Append("DBKG");
					sb.Append(kugArt ? "0" : "1"); // 1926 KWArt
					sb.Append(GetWert(abrechnung.GetBetrag("TarifStd"), 2, 5, false, true)); // 1927 KWTarifStd
					double dWAGStd = abrechnung.GetBetrag("WAGStunden");
					double dWAGKKStd =  abrechnung.GetBetrag("WAGKKStd");
					double dUebKKStd = abrechnung.GetBetrag("UebKKStd");
					// Arbeitsstd is WAG − WAGKK − UebKK, KK is KugKK + WAGKK + UebKK, and Gesamt
					// is Arbeitsstd + KK + Kug hours, so WAGKK and UebKK cancel out. Example: WAG
					// 100, WAGKK 10, UebKK 5, Kug 20 and KugKK 8 give 85 + 23 + 20 = 128.
					double dKugStd = abrechnung.GetBetrag("KugAAStd") + abrechnung.GetBetrag("KugStd") + abrechnung.GetBetrag("QGAusfallstunden");
					double dKugKKStd = abrechnung.GetBetrag("KugKKStd");
					double dArbeitsstd = dWAGStd - dWAGKKStd - dUebKKStd;
					double dKkStd = dKugKKStd + dWAGKKStd + dUebKKStd;
					double dKugFzStd = dKugStd;
					double dGesamtstd = dArbeitsstd + dKkStd + dKugFzStd;
					sb.Append(GetWert(dGesamtstd, 2, 5, false, true)); // 1928 KWGesamtStd
					// When IsKVFreiwilligVersichert holds, the KV field is 11 blanks instead of an
					// amount.
					if (version.IsKVFreiwilligVersichert())
						sb.Append("".PadLeft(11, ' '));
					else
						sb.Append(GetWert(abrechnung.GetBetrag("FiktKVKug") + abrechnung.GetBetrag("FiktKVQg") + abrechnung.GetBetrag("FiKVSKUG"), 2, 11, true, true)); // 1929 FiKVKug
					sb.Append(	GetWert(
									abrechnung.GetBetrag("FiktRVKug") + 
									abrechnung.GetBetrag("FiktRVQg") +
									abrechnung.GetBetrag("FiRVSKUG"), 
							2, 11, true, true)); // 1930 FiRVKug
					if (version.IsKVFreiwilligVersichert())
						sb.Append("".PadLeft(11, ' '));
					else
						sb.Append(GetWert(abrechnung.GetBetrag("FiktKVKug") + abrechnung.GetBetrag("FiktKVQg") + abrechnung.GetBetrag("FiKVSKUG"), 2, 11, true, true)); // 1929 FiKVKug
					sb.Append(GetWert(abrechnung.GetBetrag("FiRVBehinderte"), 2, 11, true, false)); // 1932 FiRVBehind
					sb.Append(GetWert(abrechnung.GetBetrag("KugNebeneinkommenAngerechnet"), 2, 11, true, false)); // 1933 KKugNebeneink
					sb.Append(GetWert(abrechnung.GetBetrag("KVBehAGOhneZusatz") + abrechnung.GetBetrag("KVWAGAGOhneZusatz") + abrechnung.GetBetrag("KVKugAGOhneZusatz") + abrechnung.GetBetrag("KVQgAGOhneZusatz"), 2, 11, true, true)); // 1934 FiKVAGOhneZus
					sb.Append(GetWert(abrechnung.GetBetrag("RVBehAG") + abrechnung.GetBetrag("RVWAGAG") + abrechnung.GetBetrag("RVKugAG") + abrechnung.GetBetrag("RVQgAG"), 2, 11, true, true)); // 1935 FiRVAG
					sb.Append(GetWert(abrechnung.GetBetrag("PVBehAG") + abrechnung.GetBetrag("PVWAGAG") + abrechnung.GetBetrag("PVKugAG") + abrechnung.GetBetrag("PVQgAG"), 2, 11, true, true)); // 1936 FiPVAG
					sb.Append(GetWert(abrechnung.GetBetrag("KVBehAGZusatz") + abrechnung.GetBetrag("KVWAGAGZusatz") + abrechnung.GetBetrag("KVKugAGZusatz") + abrechnung.GetBetrag("KVQgAGZusatz"), 2, 11, true, true)); // 1948 FikVAGZus
				}
				// DBAT is written for either ATZ flag. RVAtzAG goes into field 1963 for ATZNeu and
				// into 1976 for ATZAlt; with only one flag set, the other field gets zero.
				if (version.GetATZAlt() || version.GetATZNeu())
				{ // DBAT
					sb.Append("DBAT");
					sb.Append("1"); // ATVersTyp 1960
					sb.Append(GetWert(abrechnung.GetBetrag("AtzAufstockung"), 2, 11, true, true)); // 1961 ATAufstockung
					sb.Append(GetWert(abrechnung.GetBetrag("FiktRVAtz"), 2, 11, true, true)); // 1962 FiRVAGAll
					sb.Append(GetWert(version.GetATZNeu() ? abrechnung.GetBetrag("RVAtzAG") : 0, 2, 11, true, true)); // 1963 AGAnt RVAganz
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAbgerVWPflWGStoer") + abrechnung.GetBetrag("SVLuftAbgerRVPflWGStoer"), 2, 11, true, true));
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRestOst") + abrechnung.GetBetrag("SVLuftStammWGSVAGRestOst") + abrechnung.GetBetrag("SVLuftStammWGRest") + abrechnung.GetBetrag("SVLuftStammWGSVAGRest"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRestOst") + abrechnung.GetBetrag("SVLuftStammWGSVAGRestOst"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRest") + abrechnung.GetBetrag("SVLuftStammWGSVAGRest"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("BetragKVWertguthaben"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("BetragRVWertguthaben"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("BetragAVWertguthaben"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("BetragPVWertguthaben"), 2, 11, true, false));
					sb.Append(GetWert(abrechnung.GetBetrag("BetragUVWertguthaben"), 2, 11, true, false));

					sb.Append(GetWert(version.GetATZAlt() ? abrechnung.GetBetrag("RVAtzAG") : 0, 2, 11, true, false)); // 1976 AgAntRvErg
					sb.Append(GetWert(abrechnung.GetBetrag("AtzRegelentgelt"), 2, 11, true, true)); // 1977 RegEntgelt

					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftKVLuftDez") + abrechnung.GetBetrag("SVLuftKVLuftDezOst"), 2, 11, true, true)); // 1978  SvluftDezKv
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftRVLuftDez") + abrechnung.GetBetrag("SVLuftRVLuftDezOst"), 2, 11, true, true)); // 1979 SvluftDezRv
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAVLuftDez") + abrechnung.GetBetrag("SVLuftAVLuftDezOst"), 2, 11, true, true)); // 1980 SvluftDez
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftPVLuftDez") + abrechnung.GetBetrag("SVLuftPVLuftDezOst"), 2, 11, true, true)); // 1981 SvluftDezPv

					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftKVLuftVJ") + abrechnung.GetBetrag("SVLuftKVLuftVJOst"), 2, 11, true, false)); // 1982 SvluftVbKv
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftRVLuftVJ") + abrechnung.GetBetrag("SVLuftRVLuftVJOst"), 2, 11, true, false)); // 1983 SvluftVbRv
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAVLuftVJ") + abrechnung.GetBetrag("SVLuftAVLuftVJOst"), 2, 11, true, false)); // 1984 SvluftVb
					sb.Append(GetWert(abrechnung.GetBetrag("SVLuftPVLuftVJ") + abrechnung.GetBetrag("SVLuftPVLuftVJOst"), 2, 11, true, false)); // 1985 SvluftVbPv
				} // Ende DBAT

				// DBWG is written only when a Wertguthaben exists and neither ATZ flag is set, the
				// same rule as its flag above. Fields 2008, 2014 and 2019 are written as zero.
				if (abrechnung.GetWertguthabenOst() || abrechnung.GetWertguthabenWest())
				{
					if (!version.GetATZAlt() && !version.GetATZNeu())
					{
						sb.Append("DBWG");
						sb.Append("1"); // WGVersTyp
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRest") + abrechnung.GetBetrag("SVLuftStammWGRestOst"), 2, 11, true, true)); // 2003 SvLuftStWgRest
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRestOst"), 2, 11, true, true)); // 2004 SvLuftStWgrOst
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGRest"), 2, 11, true, true)); // 2005 SvLuftStWgrDt
						sb.Append(GetWert(abrechnung.GetBetrag("BetragKVWertguthaben") + abrechnung.GetBetrag("BetragKVWertguthabenOst"), 2, 11, true, false)); // 2006 BetrWgInKv
						sb.Append(GetWert(abrechnung.GetBetrag("BetragRVWertguthaben") + abrechnung.GetBetrag("BetragRVWertguthabenOst"), 2, 11, true, false)); // 2007 BetrWgInRv
						sb.Append(GetWert(0, 2, 11, true, false)); // 2008 BetrWgIn
						
						sb.Append(GetWert(abrechnung.GetBetrag("BetragAVWertguthaben") + abrechnung.GetBetrag("BetragAVWertguthabenOst"), 2, 11, true, false)); // 2009 BetrWgAv
						sb.Append(GetWert(abrechnung.GetBetrag("BetragPVWertguthaben") + abrechnung.GetBetrag("BetragPVWertguthabenOst"), 2, 11, true, false)); // 2010 SvlstInPfleg
						sb.Append(GetWert(abrechnung.GetBetrag("BetragUVWertguthaben") + abrechnung.GetBetrag("BetragUVWertguthabenOst"), 2, 11, true, false)); // 2011 BetrWgInUv

						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftKVLuftDez") + abrechnung.GetBetrag("SVLuftKVLuftDezOst"), 2, 11, true, true)); // 2012 SvLuftDezKv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftRVLuftDez") + abrechnung.GetBetrag("SVLuftRVLuftDezOst"), 2, 11, true, true)); // 2013 SvLuftDezRv
						sb.Append(GetWert(0, 2, 11, true, true)); // 2014 SvLuftDziBetr
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAVLuftDez") + abrechnung.GetBetrag("SVLuftAVLuftDezOst"), 2, 11, true, true)); // 2015 SvLuftDezAv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftPVLuftDez") + abrechnung.GetBetrag("SVLuftPVLuftDezOst"), 2, 11, true, true)); // 2016 SvLuftDezPv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAbgKVLuftVJ") + abrechnung.GetBetrag("SVLuftAbgKVLuftVJOst"), 2, 11, true, false)); // 2017 SvLuftVbKv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAbgRVLuftVJ") + abrechnung.GetBetrag("SVLuftAbgRVLuftVJOst"), 2, 11, true, false)); // 2018 SvLuftVbRv
						sb.Append(GetWert(0, 2, 11, true, false)); // 2019 SvLuftVbBetrag
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAbgAVLuftVJ") + abrechnung.GetBetrag("SVLuftAbgAVLuftVJOst"), 2, 11, true, false)); // 2020 SvLuftVbAv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftAbgPVLuftVJ") + abrechnung.GetBetrag("SVLuftAbgPVLuftVJOst"), 2, 11, true, false)); // 2021 SvLuftVbPv
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGSVAGRest") + abrechnung.GetBetrag("SVLuftStammWGSVAGRestOst"), 2, 11, true, true)); // 2022 SvLuftAgWgr
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGSVAGRestOst"), 2, 11, true, true)); // 2023 SvLuftAgWgrOst
						sb.Append(GetWert(abrechnung.GetBetrag("SVLuftStammWGSVAGRest"), 2, 11, true, true)); // 2024 SvLuftAgWgrWst
					}
				}

				// The settlement is disposed here. Without a settlement this block is skipped and
				// the 36-character start is returned.
				abrechnung.Dispose();
			}

			return sb.ToString();
		}
	}
}
