/*
 * Tests the employee provider against a test database holding one Mandant (Nr 1, Id M-1) with the
 * employees passed to Datenbank. Max seeds one fully filled employee whose stored values are raw
 * payroll strings: German number formats, numeric keys and indexed #n entries. The tests check how
 * Find turns them into the typed Personal tree or into one of its parts, how lazy reading leaves
 * child parts null, and which lookups yield null. FindAll, the info lookups and Import are checked
 * on the same kind of data. Provider, Werte and Max are internal static so the other test classes
 * can seed their databases with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Xunit;
using Xunit.Abstractions;
using static Lohn.Tests.Personaldatenbank;
using static Lohn.Tests.Testdatenbank;

namespace Lohn.Tests
{
	public class PersonalProviderTests
	{
		private readonly ITestOutputHelper _out;
		public PersonalProviderTests(ITestOutputHelper o) => _out = o;

		/// <summary>
		/// Also used by the firm and merge tests to look up employees; each call goes through the
		/// factory with the Personal and Lohnbase schema files.
		/// </summary>
		internal static IPersonalLohnRConnectDataProvider Provider() =>
			DataProviderFactory.CreatePersonalLohnRConnectDataProvider(XsdTests.Schema("Personal.xsd"), XsdTests.Schema("Lohnbase.xsd"));

		/// <summary>
		/// Turns each (key, value) pair into an object through W, so a list of pairs can be passed
		/// where an object array of entries is expected.
		/// </summary>
		internal static object[] Werte(params (string, string)[] werte) => werte.Select(w => (object)W(w.Item1, w.Item2)).ToArray();

		/// <summary>
		/// Employee 12 with one version for March 2024. Several values test conversions: GebDatum
		/// 0.0.1980 for an unknown birth date, IBANs with spaces, StFreibetrMon with a minus sign,
		/// PersBetrag with a thousands dot, and Nebenbeschaeftigung 0. The #1 keys give the first
		/// child, hourly rate, wage entry and VWL contract.
		/// </summary>
		internal static object Max() => Mitarbeiter("12", 0, W("NetworkmemberId", "8f1c2d3e-0000-4000-8000-000000000001"),
			E("Version", null, Werte(("AbrechnungsMonat", "01.03.2024"), ("Version", "1"), ("PersNummer", "12"), ("VWLAGAnteil", "26,59"), ("TagBescheinigungLfz", "2"),
				("Name", "Mustermann"), ("Vorname", "Max"), ("Zusatz", "Baron"), ("Vorsatz", "von"), ("Titel", "Dr."),
				("GebName", "Beispiel"), ("GebDatum", "0.0.1980"), ("Geschlecht", "1"), ("GebOrt", "Augsburg"), ("GebLand", "137"),
				("Strasse", "Hauptstraße 1"), ("PLZ", "80331"), ("Ort", "München"), ("Nation", "D"),
				("ZahlungsartPZ", "BANK"), ("ANIBAN", "DE02 1203 0000 0000 2020 51"), ("ANSWIFTBIC", "BYLADEM1001"), ("ANKontoinhaber", "Max Mustermann"),
				("Eintritt", "01.04.2015"), ("TelefonNummer#1", "089 123"), ("EmailAdresse#1", "max@example.de"), ("StaatsangehNr", "000"), ("Familienstand", "1"), ("Nebenbeschaeftigung", "0"), ("VergModell", "1"),
				("RVVersnr", "12150380M001"), ("StatusKZAnmeld", "0"), ("Personengruppe", "101"), ("TaetigkSchlNeuTaetigkeit", "31123"), ("TaetigkSchlNeuBezeichnung", "Bauleiter"),
				("TaetigkSchlNeuSchule", "4"), ("TaetigkSchlNeuAusbildung", "3"), ("TaetigkSchlNeuUeberlassung", "1"), ("TaetigkSchlNeuVertrag", "1"),
				("KVSchl", "1"), ("PVSchl", "1"), ("PVZuschlKinderlosBefr", "1"), ("RVSchl", "1"), ("AVSchl", "1"), ("KVKasseBetrNr", "87880235"), ("KVKasse", "7"),
				("STIDNR", "12345678901"), ("Steuerklasse", "4"), ("Faktor§3", "0,953"), ("AnzKiFreibetr", "1,5"), ("StFreibetrMon", "-100,00"), ("KonfessionKuerzel", "rk"), ("KonfessionEGKuerzel", "ev"),
				("WoechAZ", "38,5"), ("UrlAnsprJahr", "30"), ("SchBePersgruppe", "1"), ("SchBeGueltigAb", "01.01.2020"), ("Stammkst", "100"), ("Stammktr", "200"),
				("KindId#1", "k-1"), ("KindNachname#1", "Mustermann"), ("KindVorname#1", "Lena"), ("KindGeschlecht#1", "2"), ("KindGeburtsdatum#1", "03.05.2012"),
				("Lohnsatz#1", "18,50"), ("PersLohnart#1", "2000"), ("PersLohnartBez#1", "Gehalt"), ("PersBetrag#1", "4.200,00"), ("PersBeginn#1", "01.01.2024"),
				("VWLEmpfaenger#1", "Bausparkasse"), ("VWLVertragsnr#1", "V-1"), ("VWLSparbetrag#1", "40,00"), ("VWLBeginn#1", "01.01.2023"), ("VWLIBAN#1", "DE89 3704 0044 0532 0130 00"),
				("Hauptbetriebsnummer", "12345678"), ("Krankenkasse", "87880235"))));

		/// <summary>
		/// Only Mandant 1 exists, so any other firm number finds nothing.
		/// </summary>
		private static Personaldatenbank Datenbank(params object[] mitarbeiter) => new Personaldatenbank(E("Mandant", new { Nr = 1, Id = "M-1" }, mitarbeiter));

		[Fact]
		public void Find_liest_den_Mitarbeiter_mit_allen_Teilen_als_Personal()
		{
			using (Datenbank(Max()))
			{
				// Firm 1, employee 12, March 2024.
				var personal = Provider().Find<Personal>(1, 12, 0, 1, 3, 2024);

				var mandant = personal.Kunde.Mandant.Single();
				Assert.Equal(new[] { "M-1", "1" }, new[] { mandant.Id, mandant.Mandantennummer });
				var arbeitnehmer = mandant.Arbeitnehmer.Single();
				Assert.Equal(new[] { "8f1c2d3e-0000-4000-8000-000000000001", "12" }, new[] { arbeitnehmer.Id, arbeitnehmer.Arbeitnehmernummer });
				Assert.Equal(26.59m, arbeitnehmer.VwlAgAnteil);
				// TagBescheinigungLfz "2" is expected as Day2.
				Assert.Equal(PaymentOfWagesIndividualDeadline.Day2, arbeitnehmer.Entgeltfortzahlung);
				var konto = arbeitnehmer.Lohnkonto.Single();
				Assert.Equal(new[] { "Mustermann", "Max", "Dr." }, new[] { konto.Name.Familienname, konto.Name.Vorname, konto.Name.Titel });
				Assert.Equal(NamenszusatzSType.Baron, konto.Name.Namenszusatz);
				// Day and month 0 in 0.0.1980 set the unknown flag and give 1 January of that
				// year.
				Assert.True(konto.Geburtsdaten.GeburtsdatumUnbekannt);
				Assert.Equal(new DateTime(1980, 1, 1), konto.Geburtsdaten.Geburtsdatum);
				Assert.Equal(GeschlechtSType.Item1, konto.Geburtsdaten.Geschlecht);
				Assert.Equal(LaenderkennzeichenSType.I, konto.Geburtsdaten.Geburtsland);
				Assert.Equal(new[] { "Hauptstraße 1", "80331", "München" }, new[] { konto.Adresse.StrasseHausnummer, konto.Adresse.Postleitzahl, konto.Adresse.Ort });
				Assert.Equal(LaenderkennzeichenSType.D, konto.Adresse.Land);
				// Spaces are removed from the IBAN; Bankleitzahl and Kontonummer come back as
				// empty strings, not null.
				Assert.Equal(new[] { "DE02120300000000202051", "BYLADEM1001", "", "" }, new[] { konto.Bankverbindung.Iban, konto.Bankverbindung.Bic, konto.Bankverbindung.Bankleitzahl, konto.Bankverbindung.Kontonummer });
				Assert.Equal(new DateTime(2015, 4, 1), konto.Eintritt);
				// No Austritt key is stored, so AustrittSpecified stays false.
				Assert.False(konto.AustrittSpecified);
				Assert.Equal(new[] { "089 123", "max@example.de" }, new[] { konto.Telefonnummer1, konto.EMail1 });
				Assert.Equal(StaatsangehoerigkeitSType.Item000, konto.Staatsangehoerigkeit);
				// The stored flag is inverted: Nebenbeschaeftigung 0 yields Hauptbeschaeftigung
				// Item1.
				Assert.Equal(HauptbeschaeftigungSType.Item1, konto.Hauptbeschaeftigung);
				Assert.Equal(AuszahlungsartSType.BANK, konto.Auszahlungsart);

				var steuer = konto.Steuerdaten;
				Assert.Equal(LohnsteuerklasseSType.Item4, steuer.Lohnsteuerklasse);
				// The -100,00 allowance becomes 100 with isHinzurechnungsbetrag true, so the sign
				// moves into a flag.
				Assert.Equal(new decimal?[] { 0.953m, 1.5m, 100m }, new[] { steuer.Lohnsteuerfaktor, steuer.Kinderfreibetrag, steuer.SteuerfreibetragMonat });
				Assert.True(steuer.isHinzurechnungsbetrag);
				// No yearly allowance key is stored, so it is unspecified.
				Assert.False(steuer.SteuerfreibetragJahrSpecified);
				Assert.Equal(new[] { KonfessionSType.rk, KonfessionSType.ev }, new[] { steuer.AnKonfession, steuer.EgKonfession });

				var sv = konto.SvDaten;
				Assert.Equal(new[] { "12150380M001", "31123", "Bauleiter" }, new[] { sv.SvNummer, sv.Taetigkeit, sv.TaetigkeitBezeichnung });
				Assert.Equal(PersonengruppeSType.Item101, sv.Personengruppe);
				Assert.Equal(SchulabschlussSType.Item4, sv.Schulabschluss);
				Assert.Equal(BerufsausbildungSType.Item3, sv.Berufsausbildung);
				Assert.Equal(new[] { "87880235", "7" }, new[] { sv.Krankenkasse.Betriebsnummer, sv.Krankenkasse.Nummer });
				Assert.Equal(KvSchluesselSType.Item1, sv.Krankenversicherung.KvSchluessel);
				Assert.Equal(PvSchluesselSType.Item1, sv.Pflegeversicherung.PvSchluessel);
				Assert.Equal(RvSchluesselSType.Item1, sv.Rentenversicherung.RvSchluessel);
				Assert.True(sv.Arbeitslosenversicherung.AvSchluesselSpecified);

				Assert.Equal(38.5m, konto.Arbeitszeit.Wochenarbeitszeit);
				Assert.Equal(30m, konto.Urlaub.Urlaubsanspruch);
				Assert.Equal(SBPersonengruppeSType.Item1, konto.Schwerbehinderung.SbPersonengruppe);
				Assert.Equal(new[] { "100", "200" }, new[] { konto.Kostenrechnung.Kostenstellenummer, konto.Kostenrechnung.Kostentraegernummer });
				var kind = konto.Kinder.Single();
				Assert.Equal(new[] { "k-1", "Lena" }, new[] { kind.Id, kind.Vorname });
				Assert.Equal(new DateTime(2012, 5, 3), kind.Geburtsdatum);
				Assert.Equal(18.5m, konto.Stundenlohn.Single().Betrag);
				var erfassung = konto.Gehaltsdaten.Single();
				// 4.200,00 is read with the dot as thousands separator and gives 4200m.
				Assert.Equal(new object[] { 2000L, "Gehalt", 4200m }, new object[] { erfassung.Lohnart, erfassung.LohnartBezeichnung, erfassung.Betrag });
				Assert.Equal(new object[] { "Bausparkasse", 40m, "DE89370400440532013000" }, new object[] { arbeitnehmer.Vwl1.Empfaenger, arbeitnehmer.Vwl1.Sparbetrag, arbeitnehmer.Vwl1.Bankverbindung.Iban });
				// Only #1 VWL keys exist, so the second contract has no saving amount.
				Assert.False(arbeitnehmer.Vwl2.SparbetragSpecified);

				// The upper-case Id still finds employee 12, so the NetworkmemberId comparison
				// ignores case.
				Assert.Equal("12", Provider().Find<Personal>(1, "8F1C2D3E-0000-4000-8000-000000000001", 0, 0, 0).Kunde.Mandant[0].Arbeitnehmer[0].Arbeitnehmernummer);
			}
		}

		[Fact]
		public void Find_liest_einen_Teil_und_lazy_nur_dessen_eigene_Felder()
		{
			using (Datenbank(Max()))
			{
				// Find can return one part of the tree directly, here the tax data.
				var steuer = Provider().Find<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(1, 12, 0, 1, 3, 2024);
				Assert.Equal("12345678901", steuer.SteuerID);

				// With lazy true only the part's own fields are filled: Eintritt is set, while the
				// child objects Name and SvDaten stay null.
				var konto = Provider().Find<PersonalKundeMandantArbeitnehmerLohnkonto>(1, 12, 0, 1, 3, 2024, lazy: true);
				Assert.Equal(new DateTime(2015, 4, 1), konto.Eintritt);
				Assert.Null(konto.Name);
				Assert.Null(konto.SvDaten);
			}
		}

		[Fact]
		public void Find_gibt_leeren_Kinderfreibetrag_und_Faktor_nicht_an()
		{
			// Employee 5 stores only Steuerklasse, so both optional tax fields are missing.
			using (Datenbank(Mitarbeiter("5", 0, Version("01.03.2024", 1, Werte(("Steuerklasse", "4"))))))
			{
				var steuer = Provider().Find<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(1, 5, 0, 1, 3, 2024);

				// A missing value leaves the field unspecified, not zero.
				Assert.False(steuer.KinderfreibetragSpecified);
				Assert.False(steuer.LohnsteuerfaktorSpecified);
			}
		}

		[Fact]
		public void Find_liefert_null_ohne_Mandant_Mitarbeiter_oder_Version()
		{
			using (Datenbank(Max()))
			{
				// Null is expected for an unknown firm, an unknown employee number, a month
				// without a version (04.2024) and an unknown Id string.
				Assert.Null(Provider().Find<Personal>(2, 12, 0, 1, 3, 2024));
				Assert.Null(Provider().Find<Personal>(1, 13, 0, 1, 3, 2024));
				Assert.Null(Provider().Find<Personal>(1, 12, 0, 1, 4, 2024));
				Assert.Null(Provider().Find<Personal>(1, "unbekannt", 0, 0, 0));
			}
		}
	
		/// <summary>
		/// Employee 2 has versions for January and February only, X9 has a number that is not
		/// numeric, and X9's Krankenkasse differs from that of the other two employees.
		/// </summary>
		private static object[] DreiMitarbeiter() => new[]
		{
			Mitarbeiter("1", 2, Version("01.03.2024", 1, Werte(("Name", "A März"), ("Hauptbetriebsnummer", "11111111"), ("Krankenkasse", "87880235")))),
			Mitarbeiter("2", 0, Version("01.01.2024", 1, Werte(("Name", "B Januar"), ("Hauptbetriebsnummer", "11111111"), ("Krankenkasse", "87880235"))),
				Version("01.02.2024", 1, Werte(("Name", "B Februar"), ("Hauptbetriebsnummer", "11111111"), ("Krankenkasse", "87880235")))),
			Mitarbeiter("X9", 0, Version("01.03.2024", 1, Werte(("Name", "C März"), ("Hauptbetriebsnummer", "11111111"), ("Krankenkasse", "15027365"))))
		};

		[Fact]
		public void FindAll_liest_alle_Mitarbeiter_des_Monats_meldet_den_Fortschritt_und_sammelt_die_Krankenkassen()
		{
			using (Datenbank(DreiMitarbeiter()))
			{
				var fortschritt = new System.Collections.Generic.List<string>();
				EventHandler<Addison.Framework.Base.ProgressEventArgs> melde = (sender, e) => fortschritt.Add($"{e.Text} {e.MaxCount}");
				Addison.Framework.Base.ApplicationFactory.Application.Progress += melde;
				// One provider instance is kept because GetAktiveKrankenkassen is called on the
				// same instance after FindAll.
				var provider = Provider();
				try
				{
					var namen = provider.FindAll<PersonalKundeMandantArbeitnehmerLohnkontoName>(1, 0, 3, 2024, true);

					// Employee 2 contributes its February version for March, and X9 is read
					// although its number is not numeric.
					Assert.Equal(new[] { "A März", "B Februar", "C März" }, namen.Select(n => n.Familienname));
				}
				finally
				{
					Addison.Framework.Base.ApplicationFactory.Application.Progress -= melde;
				}
				// Each of the three employees reports MaxCount 3, and a final report carries 0.
				Assert.Equal(Enumerable.Repeat("Personaldaten werden gelesen 3", 3).Concat(new[] { "Personaldaten werden gelesen 0" }), fortschritt);
				// Employees 1 and 2 share one (Hauptbetriebsnummer, Krankenkasse) pair and X9 adds
				// a second, so two distinct pairs are expected.
				Assert.Equal(new[] { Tuple.Create("11111111", "87880235"), Tuple.Create("11111111", "15027365") }, provider.GetAktiveKrankenkassen());
			}
		}

		[Fact]
		public void FindPersonalInfo_und_FindPersonalInfos_lassen_nicht_numerische_Nummern_aus()
		{
			using (Datenbank(DreiMitarbeiter()))
			{
				var info = Provider().FindPersonalInfo(1, 1, 2);
				// Employee 1 was seeded with 2 as the second argument, which comes back as
				// PersonalLfdNr 2 and PID 102.
				Assert.Equal(new object[] { 1u, 102, 1, 2, "Person 1" }, new object[] { info.MandantenNr, info.PID, info.PersonalNr, info.PersonalLfdNr, info.Name });

				// X9 is left out because its number is not numeric.
				Assert.Equal(new[] { "1 Person 1", "2 Person 2" }, Provider().FindPersonalInfos(1).Select(i => $"{i.PersonalNr} {i.Name}"));
				// Employee 1 has no entry with running number 0, so null is returned.
				Assert.Null(Provider().FindPersonalInfo(1, 1, 0));
			}
		}

		[Fact]
		public void Import_gibt_die_Saetze_dem_Lohn_als_XML_Dokument()
		{
			using (var db = Datenbank(Max()))
			{
				// One plain record, one with Position 2 and one with GruppenId k-1, so each
				// attribute form is written once.
				var imports = new System.Collections.Generic.List<Import> { new Import("Firma", "1"), new Import("TelefonNummer", "089 999", 2), new Import("KindVorname", "Lena", "k-1") };

				Assert.Equal(3, Provider().Import(1, imports));

				// import.xml holds one root child with one element per record, in the given order.
				var dokument = System.Xml.Linq.XDocument.Load(db.Db.Datei("import.xml")).Root.Elements().Single();
				Assert.Equal(new[] { "Firma=1", "TelefonNummer=089 999", "KindVorname=Lena" }, dokument.Elements().Select(i => $"{i.Attribute("Name").Value}={i.Attribute("Value").Value}"));
				Assert.Equal("2", dokument.Elements().ElementAt(1).Attribute("Position").Value);
				Assert.Equal("k-1", dokument.Elements().Last().Attribute("GruppenId").Value);
				// An array is accepted as well and gives the same count.
				Assert.Equal(3, Provider().Import(1, imports.ToArray()));
				// An empty list throws ArgumentException, null throws ArgumentNullException, and
				// an unknown firm throws InvalidOperationException.
				Assert.Throws<ArgumentException>(() => Provider().Import(1, new System.Collections.Generic.List<Import>()));
				Assert.Throws<ArgumentNullException>(() => Provider().Import(1, null));
				Assert.Throws<InvalidOperationException>(() => Provider().Import(2, imports));
				// With the database file deleted, Import is expected to throw
				// InvalidOperationException as well.
				System.IO.File.Delete(db.Db.Pfad);
				Assert.Throws<InvalidOperationException>(() => Provider().Import(1, imports));
			}
		}
	}
}
