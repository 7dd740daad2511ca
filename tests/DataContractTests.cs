/*
 * Checks two data contracts of the payroll portal interface: GehaltErfassung.CreateFromCsv, which
 * turns a semicolon-separated salary file into GehaltList entries, and the XmlSerializer mapping
 * of Personal, read from XML and written back. The CSV test writes one temp file, rewrites it for
 * a failing case and deletes it in finally, so its last call runs against a path that no longer
 * exists. The Personal test checks single values after reading and again after writing, so a field
 * lost on either side fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Xunit;

namespace Lohn.Tests
{
	public class DataContractTests
	{
		/// <summary>
		/// Default namespace of the test XML; the written output is searched with names in this
		/// namespace, so elements written without it would not be found.
		/// </summary>
		public const string PersonalNamespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/2010/XMLSchema";

		[Fact]
		public void CreateFromCsv_liest_die_Gehaltszeilen_auch_nach_einer_Leerzeile()
		{
			// GetTempFileName creates an empty file that the next call overwrites.
			string pfad = Path.GetTempFileName();
			// Rows cover a fully quoted line, a line with only three fields, a line with six
			// fields and no Zahlperiode, an empty line, and one more row after it.
			File.WriteAllLines(pfad, new[]
			{
				"NetworkMemberId;LohnartId;Lohnart;GueltigAb;Einheit;Betrag;Zahlperiode",
				"\"nm-1\";\"LA-1\";\"2000\";\"2024-03-01\";\"1\";\"1234.56\";\"3\"",
				"zu;wenige;Felder",
				"nm-2;LA-2;2100;2024-04-15;2;99.5",
				"",
				"nm-3;LA-3;2200;2024-05-01;1;10"
			});
			try
			{
				var gehaelter = GehaltErfassung.CreateFromCsv(pfad).GehaltList;

				// The three-field line is dropped and the empty line does not stop reading, so
				// three rows remain in file order.
				Assert.Equal(new[] { "nm-1", "nm-2", "nm-3" }, gehaelter.Select(g => g.NetworkMemberId));
				Assert.Equal(new[] { "LA-1", "LA-2", "LA-3" }, gehaelter.Select(g => g.LohnartId));
				// Quotes around fields are removed before parsing, so "2000" becomes the int 2000.
				Assert.Equal(new[] { 2000, 2100, 2200 }, gehaelter.Select(g => g.Lohnart));
				Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 1), new DateTime(2024, 4, 15), new DateTime(2024, 5, 1) }, gehaelter.Select(g => g.GueltigAb));
				Assert.Equal(new[] { 1, 2, 1 }, gehaelter.Select(g => g.Einheit));
				Assert.Equal(new[] { 1234.56m, 99.5m, 10m }, gehaelter.Select(g => g.Betrag));
				// Only the first row has a seventh field; the rows with six fields get Zahlperiode
				// 0.
				Assert.Equal(new[] { 3, 0, 0 }, gehaelter.Select(g => g.Zahlperiode));

				// A row with all fields but a non-numeric Betrag throws FormatException instead of
				// being skipped like a short row.
				File.WriteAllLines(pfad, new[] { "NetworkMemberId;LohnartId;Lohnart;GueltigAb;Einheit;Betrag", "nm-4;LA-4;2300;2024-06-01;1;zehn" });
				Assert.Throws<FormatException>(() => GehaltErfassung.CreateFromCsv(pfad));
			}
			finally
			{
				File.Delete(pfad);
			}
			// Runs after finally has deleted the file: a missing file gives null, not an
			// exception.
			Assert.Null(GehaltErfassung.CreateFromCsv(pfad));
		}

		[Fact]
		public void Personal_im_Format_des_Portals_wird_gelesen_und_wieder_geschrieben()
		{
			var xml = XElement.Parse($@"<Personal xmlns='{PersonalNamespace}'>
				<Version>2015_2</Version>
				<Kunde><Id>K-1</Id><Mandant><Id>M-1</Id><Mandantennummer>1</Mandantennummer>
					<Arbeitnehmer><Id>8f1c2d3e-0000-4000-8000-000000000001</Id><Arbeitnehmernummer>12</Arbeitnehmernummer>
						<Lohnkonto><Id>L-1</Id><Name><Familienname>Mustermann</Familienname><Vorname>Max</Vorname></Name></Lohnkonto>
					</Arbeitnehmer>
				</Mandant></Kunde>
			</Personal>");
			var serializer = new XmlSerializer(typeof(Personal));

			// Mandant, Arbeitnehmer and Lohnkonto come back as collections, hence the Single()
			// calls.
			var personal = (Personal)serializer.Deserialize(xml.CreateReader());
			var arbeitnehmer = personal.Kunde.Mandant.Single().Arbeitnehmer.Single();
			Assert.Equal("8f1c2d3e-0000-4000-8000-000000000001", arbeitnehmer.Id);
			Assert.Equal("L-1", arbeitnehmer.Lohnkonto.Single().Id);
			Assert.Equal("Mustermann", arbeitnehmer.Lohnkonto.Single().Name.Familienname);

			var geschrieben = new StringWriter();
			// Round trip: the same object is written, then read back with namespace-qualified
			// names through Element, which takes the first match at each level.
			serializer.Serialize(geschrieben, personal);
			XNamespace ns = PersonalNamespace;
			var zurueck = XElement.Parse(geschrieben.ToString()).Element(ns + "Kunde").Element(ns + "Mandant").Element(ns + "Arbeitnehmer");
			Assert.Equal("8f1c2d3e-0000-4000-8000-000000000001", (string)zurueck.Element(ns + "Id"));
			Assert.Equal("L-1", (string)zurueck.Element(ns + "Lohnkonto").Element(ns + "Id"));
			// Vorname is not checked after reading, so this shows it survives both directions.
			Assert.Equal("Max", (string)zurueck.Element(ns + "Lohnkonto").Element(ns + "Name").Element(ns + "Vorname"));
		}
	}
}
