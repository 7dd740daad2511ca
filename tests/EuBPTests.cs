/*
 * Runs the euBP program end to end in this process: each test builds a test database with Mandant
 * 7, two Betriebe and two employees, starts the program's entry point with command-line arguments
 * and checks the files written into the database folder. Arguments are, in order, database path,
 * DB name, Mandant number, a range "min;max", start and end date, output folder and a semicolon
 * list of Betriebsnummern. Records are fixed-width lines; Satz reads them field by field, so every
 * assert names exact widths, and the expected strings show how dates, amounts and flags are
 * formatted.
 */
using System.IO;
using System.Linq;
using Xunit;
using static Lohn.Tests.Testdatenbank;

namespace Lohn.Tests
{
	public class EuBPTests
	{
		/// <summary>
		/// Invokes Main through reflection with all arguments as one string array, so the files
		/// exist before the asserts run.
		/// </summary>
		private static void Starte(params string[] args) => typeof(euBP.Program).Assembly.EntryPoint.Invoke(null, new object[] { args });

		/// <summary>
		/// Sets the attributes every version here shares: VerrechnungsMonat equal to the billing
		/// month, billing days 1 to 31, billed, one payroll movement; werte carries the fields each
		/// test varies.
		/// </summary>
		private static object Version(string monat, int version, string zeitpunkt, object werte, params object[] kinder)
		{
			var element = E("Version", werte, kinder);
			element.SetAttributeValue("AbrechnungsMonat", monat);
			element.SetAttributeValue("Version", version);
			element.SetAttributeValue("Abrechnungszeitpunkt", zeitpunkt);
			element.SetAttributeValue("VerrechnungsMonat", monat);
			element.SetAttributeValue("ErsterAbrechnungstag", 1);
			element.SetAttributeValue("LetzterAbrechnungstag", 31);
			element.SetAttributeValue("Abgerechnet", 1);
			element.SetAttributeValue("LohnBewegungenCount", 1);
			return element;
		}

		/// <summary>
		/// Employee 12 has two January 2024 versions in Betrieb 1 (11111111); only version 2 has
		/// full data and an Abrechnung with one Lohnart, a Hinweis, a Meldung, plus a sick-leave
		/// Fehlzeit. Employee 13 is in Betrieb 2 (22222222) with Wertguthaben West and Ost amounts.
		/// </summary>
		private static Testdatenbank Datenbank() => new Testdatenbank(
			E("Mandant", new { Nr = 7, Name = "Testfirma" },
				E("Betrieb", new { InterneNr = 1, Name = "Werk Eins" }),
				E("Betrieb", new { InterneNr = 2, Name = "Werk Zwei" }),
				E("Personal", new { Nummer = 12, LaufendeNummer = 3, RvVersNr = "12150380M001", NummerAlt = 5 },
					Version("01.01.2024", 1, "31.01.2024 10:00:00", new { Betrieb = 1, Betriebsnummer = "11111111", Nachname = "Alt", Personengruppe = 101 },
						E("Abrechnung", new { Gesamtbrutto = "999,00" })),
					Version("01.01.2024", 2, "31.01.2024 10:00:00", new
					{
						Betrieb = 1, Betriebsnummer = "11111111", Krankenkasse = "87880235", Umlagekasse = "15027365", Personengruppe = 101,
						BeitragsgruppeKV = 1, BeitragsgruppeRV = 1, BeitragsgruppeAV = 1, BeitragsgruppePV = 1, Statuskennzeichen = 4,
						Nachname = "Mustermann", Geburtsname = "Beispiel", Vorname = "Max", Geschlecht = "männlich", Laenderkennzeichen = "D",
						PLZ = "80331", Ort = "München", Strasse = "Hauptstraße 1", Geburtsdatum = "15.03.1980", Geburtsort = "Augsburg",
						Staatsangehoerigkeit = "000", Eintritt = "01.04.2015", Geringverdiener = 0, Mehrfachbeschaeftigung = 1, Mehrfachbezug = 0,
						Steuerklasse = "3", Kirchensteuerpflicht = 1, Elterneigenschaft = 1
					},
						E("Abrechnung", new { KVZusatzSatz = "1,70", SVTage = 30, KVTage = 30, Gesamtbrutto = "4.200,00", SVBruttoLfd = "4.200,5", LohnsteuerLfd = "-12,34", Nettobetrag = "2.750,43" },
							W("Hinweis", "Lohnart 9999 ohne euBP-Zuordnung"), W("Meldung", "Beitragsnachweis 01.2024 nachträglich geändert"),
							E("Lohnart", new { Nummer = "1000", Name = "Gehalt", Herkunft = "1", Verwendung = "2", KennzeichenBrutto = "J", KennzeichenSV = "J", KennzeichenUV = "N", KennzeichenSteuer = "J", KennzeichenSteuerPflicht = "J", KennzeichenPauschalsteuer = "N", BezahlteMenge = "1,00", Faktor = "4.200,00", Gesamtbetrag = "4.200,00", Steuerbetrag = "4.200,00", SVBetrag = "-4.200,00" })),
						E("Fehlzeit", new { Von = "15.01.2024", Bis = "18.01.2024", Schluessel = "K", Text = "Krankheit" }))),
				E("Personal", new { Nummer = 13, LaufendeNummer = 0, RvVersNr = "65010290E502" },
					Version("01.01.2024", 1, "31.01.2024 10:00:00", new { Betrieb = 2, Betriebsnummer = "22222222", Krankenkasse = "15027365", Nachname = "Andere" },
						E("Abrechnung", new { Gesamtbrutto = "100,00", WertguthabenWest = 1, SVLuftKVLuftDez = "100,00", SVLuftKVLuftDezOst = "10,00", SVLuftRVLuftDez = "200,00", SVLuftRVLuftDezOst = "20,00" })))));

		[Fact]
		public void Main_schreibt_DSAN_DSLA_Krankenkassen_und_Fehler_fuer_die_Betriebe_der_Liste()
		{
			using (var db = Datenbank())
			{
				// 22222222 is missing from the list and 33333333 matches no Betrieb, so only Werk
				// Eins produces records.
				Starte(db.Pfad, "", "7", "0;5", "2024-01-01", "2024-01-31", db.Ordner, "11111111;33333333");

				Assert.Empty(db.Zeilen("dsan-22222222-0.dat"));
				Assert.Empty(db.Zeilen("dsla-22222222-0.dat"));

				var dsan = new Satz(db.Zeilen("dsan-11111111-0.dat").Single());
				Assert.Equal("DSANEUBP ", dsan.Lies(9));
				Assert.Equal("08", dsan.Ueberspringe(30).Lies(2));
				// "7-1" joins Mandant number and Betrieb InterneNr, "12-3" the employee's Nummer
				// and LaufendeNummer; the range test shows "7-2" and "13-0" for the other
				// employee.
				Assert.Equal("7-1".PadRight(100), dsan.Ueberspringe(19).Lies(100));
				Assert.Equal("12-3".PadRight(20), dsan.Lies(20));
				Assert.Equal("12150380M001", dsan.Lies(12));
				Assert.Equal("001", dsan.Lies(3));
				Assert.Equal("20240101", dsan.Lies(8));
				// Abrechnungszeitpunkt 31.01.2024 10:00:00 becomes 17 digits down to milliseconds.
				Assert.Equal("20240131100000000", dsan.Lies(17));
				// NummerAlt 5, left-aligned in 20 characters.
				Assert.Equal("5".PadRight(20), dsan.Lies(20));
				Assert.Equal(new string(' ', 20 + 8), dsan.Lies(28));
				Assert.Equal("20150401", dsan.Lies(8));
				Assert.Equal(new string(' ', 8), dsan.Lies(8));
				// The names come from version 2, not version 1's "Alt", so the later version of
				// the month is used; "männlich" becomes M.
				Assert.Equal("Mustermann".PadRight(30) + "Beispiel".PadRight(30) + "Max".PadRight(30) + "M", dsan.Lies(91));
				Assert.Equal("D  " + "80331".PadRight(10) + "München".PadRight(34) + "Hauptstraße 1".PadRight(33), dsan.Lies(80));
				Assert.Equal("19800315" + "Augsburg".PadRight(34) + "000", dsan.Ueberspringe(29).Lies(45));
				Assert.Equal("NJN1" + "87880235".PadRight(15), dsan.Ueberspringe(8 + 1 + 34 + 11 + 25 + 9).Lies(19));
				Assert.EndsWith("E", dsan.Rest);

				var dsla = new Satz(db.Zeilen("dsla-11111111-0.dat").Single());
				Assert.Equal("DSLAEUBP ", dsla.Lies(9));
				Assert.Equal("7-1".PadRight(100) + "12-3".PadRight(20) + "12150380M001" + "0001", dsla.Ueberspringe(15 + 15 + 2 + 17 + 2).Lies(136));
				Assert.Equal("202401" + "01" + "31" + "202401" + "K" + "20240131100000000" + "00", dsla.Lies(36));
				Assert.Equal("N" + "30" + "30" + "00" + "00" + "30" + "00", dsla.Lies(13));
				// Personengruppe 101, Beitragsgruppen KV, RV, AV, PV as 1111, and KVZusatzSatz
				// "1,70" as 0170 with two implied decimals.
				Assert.Equal("N0N101" + "1111" + "0170", dsla.Lies(14));
				Assert.Equal("87880235".PadRight(15) + "N    " + "15027365".PadRight(15), dsla.Lies(35));
				Assert.Equal("    EUR+          3J", dsla.Lies(20));
				// Amounts are a sign plus ten digits in cents: Gesamtbrutto "4.200,00" gives
				// +0000420000, SVBruttoLfd "4.200,5" is 4200.50, so +0000420050.
				Assert.Equal("+0000420000+0000420050", dsla.Ueberspringe(23).Lies(22));
				// LohnsteuerLfd "-12,34" keeps its sign: -0000001234.
				Assert.Equal("-0000001234", dsla.Ueberspringe(8 * 11).Lies(11));
				Assert.Equal("+0000275043", dsla.Ueberspringe(38 * 11 + 22).Lies(11));
				Assert.Equal("001JNNNNNN", dsla.Ueberspringe(11 + 3 + 3 + 6 + 3 + 6 + 6 + 6 + 11).Lies(10));
				// Lohnart part: BezahlteMenge 1,00 takes seven digits with two decimals
				// (+0000100), Faktor 4.200,00 twelve digits with four decimals (+000042000000);
				// the missing Zuschlag is a sign with blanks; SVBetrag keeps its minus.
				Assert.Equal("1000".PadRight(15) + "Gehalt".PadRight(100) + "12JJNJJN" + "+0000100" + "+000042000000" + "+     " + "+0000420000+0000420000-0000420000", dsla.Lies(15 + 100 + 8 + 8 + 13 + 6 + 33));
				// The Fehlzeit 15.01. to 18.01.2024 closes the record as days 15 and 18 after the
				// padded key and text, then E.
				Assert.Equal("DBFZ01" + "K".PadRight(10) + "Krankheit".PadRight(200) + "1518E", dsla.Rest);

				// The file is named after Mandant and Betrieb and lists that key and Krankenkasse
				// 87880235; Umlagekasse 15027365 is not listed.
				Assert.Equal(new[] { "7-1", "87880235" }, db.Zeilen("krankenkassen-7-1.dat"));
				// The Abrechnung's Hinweis goes to fehler.dat, prefixed with Mandant, Betrieb name
				// and Betriebsnummer.
				Assert.Equal(new[] { "Mandant 7 Werk Eins (Betriebsnummer 11111111): Lohnart 9999 ohne euBP-Zuordnung" }, db.Zeilen("fehler.dat"));
			}
		}

		[Fact]
		public void Main_schreibt_Meldungen_als_Warnung_und_im_DBWG_West_und_Ost()
		{
			using (var db = Datenbank())
			{
				Starte(db.Pfad, "", "7", "0;5", "2024-01-01", "2024-01-31", db.Ordner, "11111111;22222222");

				// The Meldung goes to warning.dat with the same prefix and not to fehler.dat.
				Assert.Equal(new[] { "Mandant 7 Werk Eins (Betriebsnummer 11111111): Beitragsnachweis 01.2024 nachträglich geändert" }, db.Zeilen("warning.dat"));
				Assert.DoesNotContain(db.Zeilen("fehler.dat"), z => z.Contains("Beitragsnachweis"));
				string dsla = db.Zeilen("dsla-22222222-0.dat").Single();
				// DBWG adds West and Ost: 100,00 + 10,00 = 110,00 gives +0000011000 and 200,00 +
				// 20,00 = 220,00 gives +0000022000, nine amount fields after the tag.
				Assert.Equal("+0000011000+0000022000", new Satz(dsla).Ueberspringe(dsla.IndexOf("DBWG1") + 5 + 9 * 11).Lies(22));
			}
		}

		[Fact]
		public void Main_bearbeitet_nur_die_Mitarbeiter_von_AnMin_bis_AnMax()
		{
			using (var db = Datenbank())
			{
				// Range 1;1 writes employee 13 but nothing for employee 12, and the file names end
				// in -1 instead of -0.
				Starte(db.Pfad, "", "7", "1;1", "2024-01-01", "2024-01-31", db.Ordner, "11111111;22222222");

				Assert.Empty(db.Zeilen("dsla-11111111-1.dat"));
				Assert.Equal("7-2".PadRight(100) + "13-0", new Satz(db.Zeilen("dsla-22222222-1.dat").Single()).Ueberspringe(60).Lies(104));
			}
		}

		[Fact]
		public void Main_nimmt_ein_Wahrheitswort_als_Name_DB_wie_einen_leeren_Namen()
		{
			using (var db = Datenbank())
			{
				// "true" as DB name still yields the record for 22222222, as an empty name does.
				Starte(db.Pfad, "true", "7", "1;1", "2024-01-01", "2024-01-31", db.Ordner, "22222222");

				Assert.Single(db.Zeilen("dsla-22222222-1.dat"));
			}
		}
	}
}
