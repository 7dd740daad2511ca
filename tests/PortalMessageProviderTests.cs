/*
 * Tests the portal message provider from DataProviderFactory against a temporary Lohn database
 * that holds client 1 with three portal messages: two open and one already processed, each with a
 * folder of files under "nachrichten". Datenbank builds that database through Personaldatenbank,
 * which points RCONNECT_DATABASE at it and switches to German culture. It fills the message
 * folders with Ordner, and each test disposes it with using. Tests that call Open call Close in
 * finally, and Close is expected to write file statuses back and remove the working copies.
 * IstVerarbeitet reads the database XML directly to check each message's Verarbeitet flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Xunit;
using static Lohn.Tests.Testdatenbank;

namespace Lohn.Tests
{
	public class PortalMessageProviderTests
	{
		/// <summary>
		/// Fixed message ids, so the assertions can compare packages and structures by
		/// OfficeManagerEntryId.
		/// </summary>
		internal static readonly Guid Vorerfassung = new Guid("11111111-0000-4000-8000-000000000001");
		internal static readonly Guid Sofortmeldung = new Guid("22222222-0000-4000-8000-000000000002");
		internal static readonly Guid Fragebogen = new Guid("33333333-0000-4000-8000-000000000003");
		/// <summary>
		/// Employee id shared by neu.xml and Sofortmeldungen.xml, and the id that
		/// FindNeuenMitarbeiter looks up.
		/// </summary>
		internal const string NeuerMitarbeiter = "8f1c2d3e-0000-4000-8000-00000000000a";

		/// <summary>
		/// Builds a Personal document with exactly one Kunde, Mandant and Arbeitnehmer, and places
		/// the lohnkonto content inside its Lohnkonto element.
		/// </summary>
		internal static XElement PersonalXml(string id, string nummer, params object[] lohnkonto)
		{
			XNamespace ns = DataContractTests.PersonalNamespace;
			var personal = new XElement("Personal", new XElement("Version", "2015_2"),
				new XElement("Kunde", new XElement("Id", "K-1"), new XElement("Mandant", new XElement("Id", "M-1"), new XElement("Mandantennummer", "1"),
					new XElement("Arbeitnehmer", new XElement("Id", id), new XElement("Arbeitnehmernummer", nummer), new XElement("Lohnkonto", lohnkonto)))));
			// The elements are created without a namespace, so every name, the root included, is
			// requalified into DataContractTests.PersonalNamespace.
			foreach (var element in personal.DescendantsAndSelf())
				element.Name = ns + element.Name.LocalName;
			return personal;
		}

		/// <summary>
		/// Paths resolve against the database folder, which matches the relative Ordner attributes
		/// such as "nachrichten/vorerfassung". An XElement is saved as XML and any other content is
		/// cast to string, so a non-string value would throw InvalidCastException.
		/// </summary>
		private static void Ordner(Testdatenbank db, string name, params (string Datei, object Inhalt)[] dateien)
		{
			string ordner = db.Datei(Path.Combine("nachrichten", name));
			Directory.CreateDirectory(ordner);
			foreach (var (datei, inhalt) in dateien)
			{
				if (inhalt is XElement xml)
					xml.Save(Path.Combine(ordner, datei));
				else
					File.WriteAllText(Path.Combine(ordner, datei), (string)inhalt);
			}
		}

		/// <summary>
		/// Every message folder shares this skeleton, which is why both opened structures report
		/// MonatsabschlussId "MA-03".
		/// </summary>
		private static XElement Struktur(params object[] inhalt) => new XElement("Struktur", new XElement("MonatsabschlussId", "MA-03"), new XElement("AktuellerMonat", "2024-03-01"), inhalt);

		private static Personaldatenbank Datenbank()
		{
			// Empfangen uses the dd.MM.yyyy form, which is read under the de-DE culture set by
			// Personaldatenbank. Verarbeitet = 1 marks only Fragebogen as done.
			var datenbank = new Personaldatenbank(E("Mandant", new { Nr = 1, Kurzbezeichnung = "MBAU" },
				E("PortalNachricht", new { Id = Vorerfassung, Typ = "Lohnvorerfassung", Beschreibung = "Monatsabschluss 03.2024", Empfangen = "05.03.2024 08:00:00", Verarbeitet = 0, Ordner = "nachrichten/vorerfassung" }),
				E("PortalNachricht", new { Id = Sofortmeldung, Typ = "Sofortmeldung", Beschreibung = "Neuer Mitarbeiter", Empfangen = "06.03.2024 09:30:00", Verarbeitet = 0, Ordner = "nachrichten/sofortmeldung" }),
				E("PortalNachricht", new { Id = Fragebogen, Typ = "Personalfragebogen", Beschreibung = "Fragebogen", Empfangen = "01.02.2024 10:00:00", Verarbeitet = 1, Ordner = "nachrichten/fragebogen" })));
			var db = datenbank.Db;
			Ordner(db, "vorerfassung",
				("Struktur.xml", Struktur(new XElement("Personalstamm", new XElement("GeaenderteMitarbeiter", new XElement("Datei", "personal12.xml"))))),
				("personal12.xml", PersonalXml("8f1c2d3e-0000-4000-8000-000000000001", "12", new XElement("Name", new XElement("Familienname", "Mustermann")))),
				("gehalt.csv", "NetworkMemberId;LohnartId;Lohnart;GueltigAb;Einheit;Betrag\nnm-1;LA-1;2000;2024-03-01;1;4200.00\n"));
			// Sofortmeldungen.xml holds three entries. The first has the id uppercased and wrapped
			// in braces, the second has it plain, and the third has another id. The later
			// assertion expects the first two, with Beginn 2024-03-01 and 2024-03-04, so matching
			// must ignore case and braces. This is the only folder seeded with a FileStatus.xml.
			Ordner(db, "sofortmeldung",
				("struktur_sofort.xml", Struktur(new XElement("Personalstamm", new XElement("NeueMitarbeiter", new XElement("Datei", "neu.xml"))))),
				("neu.xml", PersonalXml(NeuerMitarbeiter, "")),
				("Sofortmeldungen.xml", new XElement("Set",
					new XElement("Sofortmeldungen", new XElement("ArbeitnehmerID", "{" + NeuerMitarbeiter.ToUpper() + "}"), new XElement("Beginn", "2024-03-01")),
					new XElement("Sofortmeldungen", new XElement("ArbeitnehmerID", NeuerMitarbeiter), new XElement("Beginn", "2024-03-04")),
					new XElement("Sofortmeldungen", new XElement("ArbeitnehmerID", "andere-id"), new XElement("Beginn", "2024-03-09")))),
				("FileStatus.xml", new XElement("ArrayOfFileStatus", new XElement("FileStatus", new XAttribute("FileName", "neu.xml"), new XAttribute("Status", "2")))));
			Ordner(db, "fragebogen", ("Struktur.xml", Struktur()));
			return datenbank;
		}

		private static IPortalMessageRConnectDataProvider Provider() => DataProviderFactory.CreatePortalMessageRConnectDataProvider();

		/// <summary>
		/// Compares against Guid.ToString(), which is lowercase with dashes. Single throws unless
		/// exactly one message has that id.
		/// </summary>
		private static bool IstVerarbeitet(Testdatenbank db, Guid id) =>
			XDocument.Load(db.Pfad).Descendants("PortalNachricht").Single(n => (string)n.Attribute("Id") == id.ToString()).Attribute("Verarbeitet").Value == "1";

		[Fact]
		public void FindPackages_und_FindPackage_liefern_die_Nachrichten_des_Mandanten()
		{
			using (Datenbank())
			{
				var provider = Provider();

				// With no filter, all three messages come back in database order, and the flag is
				// rendered as "offen" or "erledigt".
				Assert.Equal(new[] { "Lohnvorerfassung offen MBAU Monatsabschluss 03.2024", "Sofortmeldung offen MBAU Neuer Mitarbeiter", "Personalfragebogen erledigt MBAU Fragebogen" },
					provider.FindPackages(1).Select(p => $"{p.Typ} {p.IsVerarbeitetText} {p.MandantenName} {p.Description}"));
				Assert.Equal(new Guid?[] { Vorerfassung, Sofortmeldung }, provider.FindPackages(1, false).Select(p => p.OfficeManagerEntryId));
				Assert.Equal(new Guid?[] { Fragebogen }, provider.FindPackages(1, true).Select(p => p.OfficeManagerEntryId));

				var paket = provider.FindPackage(1, Sofortmeldung);
				// Assert.Equal on object arrays uses Equals, so MandantenNr must be the uint 1u;
				// an int 1 would not match. "06.03.2024 09:30:00" is expected as 6 March.
				Assert.Equal(new object[] { 1u, new DateTime(2024, 3, 6, 9, 30, 0), false }, new object[] { paket.MandantenNr, paket.ReceiveTimestamp, paket.IsVerarbeitet });
				// An unknown id gives null rather than throwing.
				Assert.Null(provider.FindPackage(1, Guid.NewGuid()));
			}
		}

		[Fact]
		public void Open_packt_jede_offene_Nachricht_in_einen_eigenen_Ordner_und_liest_die_Dateien()
		{
			using (Datenbank())
			{
				var provider = Provider();
				try
				{
					// Open(1) is expected to return only the two open messages, not Fragebogen.
					var strukturen = provider.Open(1).ToList();

					Assert.Equal(new[] { "Lohnvorerfassung MA-03 False", "Sofortmeldung MA-03 True" }, strukturen.Select(s => $"{s.Typ} {s.MonatsabschlussId} {s.IsInProgress}"));
					Assert.Equal(new Guid?[] { Vorerfassung, Sofortmeldung }, strukturen.Select(s => s.OfficeManagerEntryId));
					Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), strukturen[0].Erstellt);
					// Each message is copied into its own folder under the temp path, so two
					// distinct paths are expected.
					Assert.All(strukturen, s => Assert.StartsWith(Path.GetTempPath(), s.DirectoryPath));
					Assert.NotEqual(strukturen[0].DirectoryPath, strukturen[1].DirectoryPath);

					string vorerfassung = strukturen[0].DirectoryPath, sofort = strukturen[1].DirectoryPath;
					Assert.Equal("Mustermann", provider.FindPersonal(vorerfassung, "personal12.xml").Kunde.Mandant[0].Arbeitnehmer[0].Lohnkonto[0].Name.Familienname);
					// A relative name that climbs out of the folder with ".." is expected to yield
					// null.
					Assert.Null(provider.FindPersonal(vorerfassung, Path.Combine("..", "personal12.xml")));
					// The single CSV row's "4200.00" is expected as 4200m even under de-DE, where
					// the decimal separator is a comma.
					Assert.Equal(4200m, provider.FindGehaltErfassung(vorerfassung, "gehalt.csv").GehaltList.Single().Betrag);
					Assert.Equal(Path.Combine(vorerfassung, "gehalt.csv"), provider.GetPath(vorerfassung, "gehalt.csv"));

					var neu = provider.FindNeuenMitarbeiter(sofort, NeuerMitarbeiter);
					Assert.Equal(NeuerMitarbeiter, neu.Kunde.Mandant[0].Arbeitnehmer[0].Id);
					Assert.Null(provider.FindNeuenMitarbeiter(sofort, "andere-id"));
					var meldungen = provider.FindSofortmeldeInfos(provider.GetPath(sofort, "Sofortmeldungen.xml"), neu);
					Assert.Equal(new[] { "2024-03-01", "2024-03-04" }, meldungen.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Beginn"]));

					// Passing a package explicitly opens even a processed message. Afterwards the
					// earlier vorerfassung copy is expected to be gone, so opening again discards
					// previously opened folders.
					var fragebogen = provider.Open(new[] { provider.FindPackage(1, Fragebogen) }).Single();
					Assert.Equal("Personalfragebogen", fragebogen.Typ);
					Assert.False(Directory.Exists(vorerfassung));
				}
				finally
				{
					// Runs in finally so the temp copies are removed even when an assertion fails.
					provider.Close();
				}
			}
		}

		[Fact]
		public void Create_schreibt_die_Dateistatus_und_setzt_das_Verarbeitet_Kennzeichen_wenn_alle_fertig_sind()
		{
			using (var datenbank = Datenbank())
			{
				var provider = Provider();
				var strukturen = provider.Open(1).ToList();
				try
				{
					// The Complete plus Pending pair must leave Vorerfassung unflagged, while
					// Complete plus Error counts as finished and flags Sofortmeldung.
					provider.Create(strukturen[0].DirectoryPath, new[] { new FileStatus("personal12.xml", FileProcessStatus.Complete), new FileStatus("gehalt.csv", FileProcessStatus.Pending) });
					provider.Create(strukturen[1].DirectoryPath, new[] { new FileStatus("neu.xml", FileProcessStatus.Complete), new FileStatus("Sofortmeldungen.xml", FileProcessStatus.Error) });

					Assert.Equal(new[] { "personal12.xml Complete", "gehalt.csv Pending" }, provider.FindFileStatusList(strukturen[0].DirectoryPath).Select(s => $"{s.FileName} {s.Status}"));
					Assert.False(IstVerarbeitet(datenbank.Db, Vorerfassung));
					Assert.True(IstVerarbeitet(datenbank.Db, Sofortmeldung));
				}
				finally
				{
					provider.Close();
				}
			}
		}

		[Fact]
		public void Close_speichert_die_Nachrichten_zurueck_setzt_das_Kennzeichen_und_loescht_die_Ordner()
		{
			using (var datenbank = Datenbank())
			{
				var db = datenbank.Db;
				var provider = Provider();
				var strukturen = provider.Open(1).ToList();
				// Writes the status file straight into the temp copy with XmlSerializer, bypassing
				// Create, to test that Close picks it up.
				using (var datei = File.Create(Path.Combine(strukturen[0].DirectoryPath, "FileStatus.xml")))
					new System.Xml.Serialization.XmlSerializer(typeof(List<FileStatus>)).Serialize(datei, new List<FileStatus> { new FileStatus("personal12.xml", FileProcessStatus.Complete), new FileStatus("gehalt.csv", FileProcessStatus.Error) });

				// Close is expected to copy the status back into nachrichten/vorerfassung and set
				// the flag, since no entry is Pending.
				provider.Close();

				Assert.True(IstVerarbeitet(db, Vorerfassung));
				Assert.False(IstVerarbeitet(db, Sofortmeldung));
				Assert.Equal(new[] { "personal12.xml Complete", "gehalt.csv Error" }, provider.FindFileStatusList(db.Datei(Path.Combine("nachrichten", "vorerfassung"))).Select(s => $"{s.FileName} {s.Status}"));
				Assert.All(strukturen, s => Assert.False(Directory.Exists(s.DirectoryPath)));

				// After the written-back file is deleted, a second Close with nothing open must
				// not recreate it.
				File.Delete(db.Datei(Path.Combine("nachrichten", "vorerfassung", "FileStatus.xml")));
				provider.Close();
				Assert.False(File.Exists(db.Datei(Path.Combine("nachrichten", "vorerfassung", "FileStatus.xml"))));
			}
		}
	}
}
