/*
 * Compares one employee as stored in payroll (intern) with a changed copy that arrives as a portal
 * message (extern). The constructor reads the employee, serializes it, changes six fields in the
 * XML and saves it in the message folder with a Struktur.xml that lists it as a changed employee.
 * The portal provider then reads that file back, and the mapper turns the pair into one MergeModel
 * row per field. xUnit builds a new instance for every test and calls Dispose afterwards, so each
 * test gets fresh rows and a fresh database. The tests check those rows, map chosen rows back into
 * a Personal, and turn the rows into import records that the payroll provider writes to
 * import.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Common.Business.Lohn.Mapper.Factory;
using Xunit;
using static Lohn.Tests.PersonalProviderTests;
using static Lohn.Tests.Testdatenbank;

namespace Lohn.Tests
{
	/// <summary>
	/// Abgleich: Personal aus einer Portalnachricht (extern) gegen dasselbe Personal aus dem Lohn (intern).
	/// </summary>
	public class MergeTests : IDisposable
	{
		/// <summary>
		/// Equals the NetworkmemberId seeded by Max, so a lookup with this string finds employee
		/// 12.
		/// </summary>
		private const string Id = "8f1c2d3e-0000-4000-8000-000000000001";
		/// <summary>
		/// Prefix of every Lohnkonto row Id; tests add the field path, such as Name.Familienname.
		/// </summary>
		private const string Lohnkonto = "Personal.Kunde.Mandant.Arbeitnehmer.Lohnkonto.";
		/// <summary>
		/// Id of the seeded PortalNachricht whose Ordner "nachricht" is the folder the constructor
		/// fills.
		/// </summary>
		private static readonly Guid Nachricht = new Guid("44444444-0000-4000-8000-000000000004");

		private readonly Personaldatenbank _datenbank = new Personaldatenbank(E("Mandant", new { Nr = 1, Id = "M-1" }, Max(),
			E("PortalNachricht", new { Id = Nachricht, Typ = "Lohnvorerfassung", Empfangen = "05.03.2024", Ordner = "nachricht" })));
		private readonly IPersonalXsdDataProvider _xsd = DataProviderFactory.CreatePersonalXsdDataProvider(XsdTests.Schema("Personal.xsd"), XsdTests.Schema("Lohnbase.xsd"));
		private readonly IPortalMessageRConnectDataProvider _portal = DataProviderFactory.CreatePortalMessageRConnectDataProvider();
		private readonly Personal _intern;
		private readonly Personal _extern;
		private readonly List<MergeModel> _zeilen;

		public MergeTests()
		{
			// Looks the employee up by the NetworkmemberId string instead of the employee number.
			_intern = Provider().Find<Personal>(1, Id, 0, 0, 0);

			// The six edits below give six fields differing values, while all others, such as
			// Vorname, stay equal on both sides.
			var personal = Serialisiere(_intern);
			XNamespace ns = DataContractTests.PersonalNamespace;
			var konto = personal.Descendants(ns + "Lohnkonto").Single();
			konto.Element(ns + "Name").Element(ns + "Familienname").Value = "Neumann";
			konto.Element(ns + "Geburtsdaten").Element(ns + "Geburtsland").Value = "HR";
			konto.Element(ns + "Hauptbeschaeftigung").Value = "2";
			konto.Element(ns + "Steuerdaten").Element(ns + "Lohnsteuerklasse").Value = "1";
			konto.Element(ns + "SvDaten").Element(ns + "Rentenversicherung").Element(ns + "RvSchluessel").Value = "3";
			konto.Element(ns + "Kinder").Element(ns + "Kind").Element(ns + "Vorname").Value = "Lena-Marie";
			// The folder must exist before the two Save calls below can write into it.
			Directory.CreateDirectory(_datenbank.Db.Datei("nachricht"));
			// Struktur.xml names personal.xml as the only changed employee, which is the file
			// FindPersonal reads next.
			new XElement("Struktur", new XElement("Personalstamm", new XElement("GeaenderteMitarbeiter", new XElement("Datei", "personal.xml")))).Save(_datenbank.Db.Datei(Path.Combine("nachricht", "Struktur.xml")));
			personal.Save(_datenbank.Db.Datei(Path.Combine("nachricht", "personal.xml")));

			// Single requires exactly one message structure for Mandant 1, namely the seeded
			// Lohnvorerfassung message.
			var struktur = _portal.Open(1).Single();
			_extern = _portal.FindPersonal(struktur.DirectoryPath, struktur.Personalstamm.GeaenderteMitarbeiter.Single().Datei.Value);
			// Materialized once, so values that tests set on rows returned by Zeile are still
			// there when _zeilen is passed on to a mapper.
			_zeilen = MapperFactory.CreatePersonalToModelsMapper<IEnumerable<MergeModel>>(_extern, _intern, _xsd).Map().ToList();
		}

		private static XElement Serialisiere(Personal personal)
		{
			var xml = new XDocument();
			// The using block closes the writer before Root is read, so the serialized tree is
			// complete.
			using (var writer = xml.CreateWriter())
				new XmlSerializer(typeof(Personal)).Serialize(writer, personal);
			return xml.Root;
		}

		/// <summary>
		/// Single throws unless exactly one row matches; importName separates rows that share an
		/// Id, as the child rows do.
		/// </summary>
		private MergeModel Zeile(string id, string importName = null) => _zeilen.Single(z => z.Id == id && (importName == null || z.ImportName == importName));

		public void Dispose()
		{
			// The portal is closed before the database it reads from is disposed.
			_portal.Close();
			_datenbank.Dispose();
		}

		[Fact]
		public void PersonalToModels_liefert_je_Feld_eine_Zeile_mit_beiden_Werten_sortiert_nach_Gruppe_und_Reihenfolge()
		{
			var name = Zeile(Lohnkonto + "Name.Familienname");
			// ValueUse starts as the external value, so without a choice the portal value would be
			// taken.
			Assert.Equal(new object[] { "Familienname", "Name", 1, "Name", "Neumann", "Mustermann", "Neumann" }, new[] { name.Name, name.ImportName, name.GroupId, name.Label, name.ValueExtern, name.ValueIntern, name.ValueUse });
			Assert.Equal(new object[] { "Max", "Max" }, new[] { Zeile(Lohnkonto + "Name.Vorname").ValueExtern, Zeile(Lohnkonto + "Name.Vorname").ValueIntern });
			Assert.Equal(new object[] { "Steuerklasse I", "Steuerklasse IV" }, new[] { Zeile(Lohnkonto + "Steuerdaten.Lohnsteuerklasse").ValueExtern, Zeile(Lohnkonto + "Steuerdaten.Lohnsteuerklasse").ValueIntern });
			Assert.Equal(new object[] { "halber Beitrag", "voller Beitrag" }, new[] { Zeile(Lohnkonto + "SvDaten.Rentenversicherung.RvSchluessel").ValueExtern, Zeile(Lohnkonto + "SvDaten.Rentenversicherung.RvSchluessel").ValueIntern });
			Assert.Equal(new object[] { "Kroatien", "Italien" }, new[] { Zeile(Lohnkonto + "Geburtsdaten.Geburtsland").ValueExtern, Zeile(Lohnkonto + "Geburtsdaten.Geburtsland").ValueIntern });
			// The extern flag 2 reads as Nebenbeschäftigung, while the stored Nebenbeschaeftigung
			// 0 reads as Hauptbeschäftigung.
			Assert.Equal(new object[] { "Nebenbeschäftigung", "Hauptbeschäftigung" }, new[] { Zeile(Lohnkonto + "Hauptbeschaeftigung").ValueExtern, Zeile(Lohnkonto + "Hauptbeschaeftigung").ValueIntern });

			var kind = Zeile(Lohnkonto + "Kind.Kind", "KindVorname");
			// The child row takes ImportGroupId from KindId#1 (k-1), while GroupId 101 places it
			// in the child group.
			Assert.Equal(new object[] { "k-1", 101, "Lena-Marie", "Lena" }, new[] { kind.ImportGroupId, kind.GroupId, kind.ValueExtern, kind.ValueIntern });
			// Three VWLSparbetrag rows with positions 1 to 3 are expected, although only #1 is
			// seeded.
			Assert.Equal(new[] { 1, 2, 3 }, _zeilen.Where(z => z.ImportName == "VWLSparbetrag").Select(z => z.ImportPosition));
			Assert.Equal(2, Zeile(Lohnkonto + "Telefonnummer2").ImportPosition);

			// Superset checks that every listed import name occurs among the rows' non-null
			// ImportNames.
			Assert.Superset(new HashSet<string> { "Name", "GebName", "Strasse", "ANIBAN", "Steuerklasse", "RVVersnr", "KVKasseBetrNr", "KVKasseBez", "RVKasseBetrNr", "KVSchl", "PVSchl", "RVSchl", "AVSchl",
				"WoechAZ", "UrlAnsprJahr", "SchBePersgruppe", "Stammkst", "Lohnsatz", "KindVorname", "VWLEmpfaenger", "PersNummer", "VWLAGAnteil" }, new HashSet<string>(_zeilen.Select(z => z.ImportName).Where(n => n != null)));
			var unterlage = Zeile("Personal.Kunde.Mandant.Arbeitnehmer.Unterlagen.arbeitsvertrag");
			// A document row sits in group 998, cannot be merged and is marked as not accepted.
			Assert.Equal(new object[] { 998, false, true }, new object[] { unterlage.GroupId, unterlage.IsMergeable, unterlage.IsNotAccept });
			Assert.Contains(_zeilen, z => z.Name == "Monatslohn.Betrag");

			// Rows must already come out sorted by GroupOrder, then Order; the stable OrderBy
			// leaves equal keys in place, so any other order fails the sequence check.
			Assert.Equal(_zeilen.OrderBy(z => z.GroupOrder).ThenBy(z => z.Order), _zeilen);
			Assert.DoesNotContain(_zeilen, z => z.GroupLabel == null || z.Order < 0);
		}

		[Fact]
		public void ModelsToPersonal_uebernimmt_genau_die_gewaehlten_Werte_und_wandelt_Texte_in_Codes()
		{
			// The indexes used below refer to this order: 2 is Lohnsteuerklasse, 3 is
			// RvSchluessel, 6 is Lohnsteuerfaktor, 7 is Kinderfreibetrag.
			var zeilen = new[] { "Name.Familienname", "Geburtsdaten.Geburtsland", "Steuerdaten.Lohnsteuerklasse", "SvDaten.Rentenversicherung.RvSchluessel", "Hauptbeschaeftigung", "Adresse.Land",
				"Steuerdaten.Lohnsteuerfaktor", "Steuerdaten.Kinderfreibetrag" }
				.Select(f => Zeile(Lohnkonto + f)).ToList();
			// Choosing the intern value turns the result back to class 4 (Item4) instead of the
			// external 1.
			zeilen[2].ValueUse = zeilen[2].ValueIntern;
			// The row is marked as not accepted and set back to the intern value, so RvSchluessel
			// comes out as Item1.
			zeilen[3].IsNotAccept = true;
			zeilen[3].ValueUse = zeilen[3].ValueIntern;
			// A comma decimal is entered, and the test expects it as 0.8m.
			zeilen[6].ValueUse = "0,8";
			// An empty chosen value leaves Kinderfreibetrag unspecified instead of zero.
			zeilen[7].ValueUse = "";

			// Only the eight passed rows are mapped, so fields from other rows, such as Vorname
			// and Urlaubsanspruch, stay unset.
			var personal = MapperFactory.CreateModelsToPersonalMapper<Personal>(1, Id, new DateTime(2024, 3, 1), zeilen, _xsd).Map();

			var arbeitnehmer = personal.Kunde.Mandant.Single().Arbeitnehmer.Single();
			var konto = arbeitnehmer.Lohnkonto.Single();
			Assert.Equal(Id, arbeitnehmer.Id);
			Assert.Equal("Neumann", konto.Name.Familienname);
			Assert.Null(konto.Name.Vorname);
			Assert.Equal(LaenderkennzeichenSType.HR, konto.Geburtsdaten.Geburtsland);
			Assert.Equal(LohnsteuerklasseSType.Item4, konto.Steuerdaten.Lohnsteuerklasse);
			Assert.Equal(RvSchluesselSType.Item1, konto.SvDaten.Rentenversicherung.RvSchluessel);
			Assert.Equal(HauptbeschaeftigungSType.Item2, konto.Hauptbeschaeftigung);
			Assert.Equal(LaenderkennzeichenSType.D, konto.Adresse.Land);
			Assert.False(konto.Urlaub.UrlaubsanspruchSpecified);
			Assert.Equal(0.8m, konto.Steuerdaten.Lohnsteuerfaktor);
			Assert.False(konto.Steuerdaten.KinderfreibetragSpecified);
		}

		[Fact]
		public void ModelsToImport_liefert_die_Importsaetze_die_der_Lohn_uebernimmt()
		{
			// A point decimal is entered and is expected in the import as AnzKiFreibetr=1,50, with
			// a comma and two decimals.
			Zeile(Lohnkonto + "Steuerdaten.Kinderfreibetrag").ValueUse = "1.5";
			var imports = MapperFactory.CreateModelsToImportMapper<IEnumerable<Import>>(1, Id, new DateTime(2024, 3, 1), "0", _zeilen, _xsd).Map();

			// Each record becomes Name#Position@GruppenId=Value, with position and group only when
			// set, so TelefonNummer#2 and KindVorname@k-1 can be told apart.
			var werte = imports.Select(i => $"{i.Name}{(i.PositionSpecified ? "#" + i.Position : "")}{(i.GruppenId != null ? "@" + i.GruppenId : "")}={i.Value}").ToList();
			// The first four records are the header: firm, AbrMonat 03.2024 taken from the date
			// argument, the employee's NetworkmemberId and Sofortmeldung=0.
			Assert.Equal(new[] { "Firma=1", "AbrMonat=03.2024", "NetworkmemberId=" + Id, "Sofortmeldung=0" }, werte.Take(4));
			// Subset checks that each listed record occurs among the produced ones. The extern
			// codes come back as payroll keys: Geburtsland HR as GebLand 130, Hauptbeschaeftigung
			// 2 as Nebenbeschaeftigung=1, and the unknown birth date as 01.01.1980.
			Assert.Subset(new HashSet<string>(werte), new HashSet<string> { "Name=Neumann", "PersNummer=12", "GebLand=130", "GebDatum=01.01.1980", "Familienstand=1", "AnzKiFreibetr=1,50",
				"Faktor=0,953", "Steuerklasse=1", "RVSchl=3", "Nebenbeschaeftigung=1", "Nation=D", "TelefonNummer#1=089 123", "TelefonNummer#2=", "Lohnsatz#1=18,50",
				"VWLBeginn#1=01.01.2023", "KindVorname@k-1=Lena-Marie", "KVKasseBetrNr=87880235" });
			// Fund names, KindId and Unterlagen rows produce no import records.
			Assert.DoesNotContain(imports, i => i.Name == "KVKasseBez" || i.Name == "RVKasseBez" || i.Name == "KindId" || i.Name.StartsWith("Unterlagen"));

			// Import returns the number of records written, and the file is expected to hold one
			// root child with one element per record.
			Assert.Equal(imports.Count(), Provider().Import(1, imports));
			var dokument = XDocument.Load(_datenbank.Db.Datei("import.xml")).Root.Elements().Single();
			Assert.Contains(dokument.Elements(), i => i.Attribute("Name").Value == "Name" && i.Attribute("Value").Value == "Neumann");
		}
	}
}
