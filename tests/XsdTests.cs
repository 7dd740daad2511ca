/*
 * Checks the XSD data providers from DataProviderFactory. One test uses a small inline schema
 * written to a temp file. The others use the shipped schemas in the Schemas folder and the
 * staatsan.csv country list, checking element, type, enumeration and facet lookups and the null
 * results for missing or mismatched names.
 */
using System;
using System.IO;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Xunit;

namespace Lohn.Tests
{
	public class XsdTests
	{
		/// <summary>
		/// Resolves a schema shipped beside the test binaries.
		/// </summary>
		internal static string Schema(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas", name);

		private const string TestSchema = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:element name='Mitarbeiter' type='MitarbeiterCType' />
  <xs:element name='NummerSType' type='NummerSType' />
  <xs:simpleType name='stufeSType'><xs:restriction base='xs:string' /></xs:simpleType>
  <xs:complexType name='MitarbeiterCType'>
    <xs:sequence>
      <xs:element name='Nummer' type='NummerSType' />
      <xs:element name='Stufe' type='StufeSType' />
      <xs:element name='Vertreter' type='MitarbeiterCType' minOccurs='0' />
    </xs:sequence>
  </xs:complexType>
  <xs:simpleType name='BasisNummerSType'>
    <xs:restriction base='xs:string'>
      <xs:maxLength value='8' fixed='true' />
      <xs:pattern value='[0-9]+' />
    </xs:restriction>
  </xs:simpleType>
  <xs:simpleType name='NummerSType'>
    <xs:restriction base='BasisNummerSType'>
      <xs:minLength value='2' />
      <xs:maxLength value='6' />
      <xs:pattern value='1.*' />
      <xs:pattern value='2.*' />
    </xs:restriction>
  </xs:simpleType>
  <xs:simpleType name='StufeSType'>
    <xs:restriction base='xs:int'>
      <xs:enumeration value='1'><xs:annotation><xs:documentation>niedrig</xs:documentation></xs:annotation></xs:enumeration>
      <xs:enumeration value='2' />
      <xs:minInclusive value='1' />
      <xs:maxInclusive value='2' />
      <xs:minExclusive value='0' />
      <xs:maxExclusive value='3' />
      <xs:totalDigits value='1' />
      <xs:fractionDigits value='0' />
      <xs:length value='1' />
    </xs:restriction>
  </xs:simpleType>
</xs:schema>";

		[Fact]
		public void XsdDataProvider_liefert_Elemente_Typen_Aufzaehlungen_und_Facetten()
		{
			string pfad = Path.GetTempFileName();
			File.WriteAllText(pfad, TestSchema);
			try
			{
				var xsd = DataProviderFactory.CreateXsdDataProvider(pfad);

				// Lowercase "mitarbeiter" is expected to find Mitarbeiter, so element lookup
				// ignores case.
				var mitarbeiter = xsd.FindElementByName("mitarbeiter");
				Assert.Equal("MitarbeiterCType", mitarbeiter.ComplexType.Name);
				Assert.Equal(new[] { "Nummer", "Stufe", "Vertreter" }, xsd.FindComplexTypeByName("MitarbeiterCType").Sequence.Elements.Select(e => e.Name));
				// Vertreter refers back to MitarbeiterCType, so the same instance is expected
				// rather than an endless expansion.
				Assert.Same(mitarbeiter.ComplexType, mitarbeiter.ComplexType.Sequence.Elements.Last().ComplexType);

				var stufe = xsd.FindSimpleTypeByElementName("Mitarbeiter", "Stufe");
				// Enumerations with documentation return its text. Those without documentation
				// return the value itself, and lookup by text ignores case, so "Niedrig" gives
				// "1".
				Assert.Equal("niedrig", stufe.GetEnumerationText("1"));
				Assert.Equal("2", stufe.GetEnumerationText("2"));
				Assert.Equal("1", stufe.GetEnumerationValue("Niedrig"));
				Assert.Equal(new[] { "niedrig", "2" }, stufe.GetEnumerationTexts());
				// Expected in call order: inclusive bounds 1 and 2, exclusive bounds 0 and 3, one
				// total digit, no fraction digits, length 1.
				Assert.Equal(new[] { 1, 2, 0, 3, 1, 0, 1 }, new[] { stufe.GetMinInclusive(), stufe.GetMaxInclusive(), stufe.GetMinExclusive(), stufe.GetMaxExclusive(), stufe.GetTotalDigits(), stufe.GetFractionDigits(), stufe.GetLength() });

				var nummer = xsd.FindSimpleTypeByName("NummerSType");
				// Two restrictions are expected, the type's own and that of BasisNummerSType.
				// MinLength 2 comes from the derived type. MaxLength is expected as 8 from the
				// base, where it is marked fixed, not the derived 6.
				Assert.Equal(2, nummer.GetRestrictions().Count());
				Assert.Equal(2, nummer.GetMinLength());
				Assert.Equal(8, nummer.GetMaxLength());
				// Patterns are grouped per restriction, the derived type's list first.
				Assert.Equal(new[] { new[] { "1.*", "2.*" }, new[] { "[0-9]+" } }, nummer.GetPatternLists().Select(p => p.ToArray()));

				// With only the element name, Mitarbeiter resolves to a complex type, so no simple
				// type is returned.
				Assert.Null(xsd.FindSimpleTypeByElementName("Mitarbeiter"));
				Assert.Null(xsd.FindElementByName("Gibtsnicht"));
				// Asking for a type of the other kind gives null.
				Assert.Null(xsd.FindSimpleTypeByName("MitarbeiterCType"));
				Assert.Null(xsd.FindComplexTypeByName("NummerSType"));
				Assert.Null(stufe.GetEnumerationText("3"));
			}
			finally
			{
				File.Delete(pfad);
			}
		}

		[Fact]
		public void PersonalXsdDataProvider_liest_lohnbase_Typen_und_die_Staaten_aus_staatsan_csv()
		{
			var xsd = DataProviderFactory.CreatePersonalXsdDataProvider(Schema("Personal.xsd"), Schema("Lohnbase.xsd"));

			Assert.Equal("weiblich", xsd.FindSimpleTypeByElementName("Geschlecht").GetEnumerationText("2"));
			Assert.Equal("109", xsd.FindSimpleTypeByElementName("Personengruppe").GetEnumerationValue("Geringfügig entlohnte Beschäftigte"));

			var geburtsland = xsd.FindSimpleTypeByElementName("Geburtsland");
			// Geburtsland's restriction is expected to be the country specialization backed by
			// staatsan.csv.
			var laender = Assert.IsType<LaenderkennzeichenXsdSimpleTypeRestriction>(geburtsland.Restriction);
			Assert.Equal("Kroatien", geburtsland.GetEnumerationText("HR"));
			Assert.Equal("Italien", laender.GetStaat(LaenderkennzeichenSType.I));
			Assert.Equal("137", laender.GetLaenderschluessel(LaenderkennzeichenSType.I));
			Assert.Equal("italienisch", laender.GetStaatsangehoerigkeit(LaenderkennzeichenSType.I));
			Assert.True(laender.TryParseLaenderschluessel("152", out var polen));
			Assert.Equal(LaenderkennzeichenSType.PL, polen);
			Assert.Equal(-1, laender.GetLaenderschluesselAsInt(LaenderkennzeichenSType.F));
			// Within Adresse, Land texts carry the "Staat/Gebiet = " prefix.
			Assert.Equal("Staat/Gebiet = Kroatien", xsd.FindSimpleTypeByElementName("Adresse", "Land").GetEnumerationText("HR"));
		}

		[Fact]
		public void Staatsan_csv_mit_Kopfzeile_gibt_die_Schluessel_der_gueltigen_Zeilen()
		{
			string csv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "import", "lohn", "staatsan.csv");
			string inhalt = File.ReadAllText(csv);
			// Prepends a header line to the shared CSV and restores the content in finally. This
			// shared file is one reason test parallelization is disabled for the assembly.
			File.WriteAllText(csv, "Schluessel;Staatsangehoerigkeit;Staat;;Kuerzel;;;GueltigAb;GueltigBis;;\r\n" + inhalt);
			try
			{
				var laender = (LaenderkennzeichenXsdSimpleTypeRestriction)DataProviderFactory.CreatePersonalXsdDataProvider(Schema("Personal.xsd"), Schema("Lohnbase.xsd"))
					.FindSimpleTypeByElementName("Geburtsland").Restriction;

				Assert.Equal("137", laender.GetLaenderschluessel(LaenderkennzeichenSType.I));
			}
			finally
			{
				File.WriteAllText(csv, inhalt);
			}
		}

		[Fact]
		public void LohnFirma_und_Lohnbase_Provider_lesen_die_mitgelieferten_Schemas()
		{
			var firma = DataProviderFactory.CreateLohnFirmaXsdDataProvider(Schema("LohnFirma.xsd"), Schema("Lohnbase.xsd"));
			Assert.Equal("Staat/Gebiet = Deutschland", firma.FindSimpleTypeByElementName("Land").GetEnumerationText("D"));
			Assert.Contains("Betrieb", firma.FindElementByName("LohnFirma").ComplexType.Sequence.Elements.Select(e => e.Name));

			var lohnbase = DataProviderFactory.CreateLohnbaseXsdDataProvider(Schema("Lohnbase.xsd"));
			Assert.Equal("halber Beitrag", lohnbase.FindSimpleTypeByName("RvSchluesselSType").GetEnumerationText("3"));
			Assert.Equal("d'", lohnbase.FindSimpleTypeByName("VorsatzwortSType").GetEnumerationText("d'"));
		}

		[Fact]
		public void Provider_ohne_Schema_URI_werfen_ArgumentNullException()
		{
			// A whitespace-only or empty schema path is expected to throw ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => DataProviderFactory.CreateXsdDataProvider(" "));
			Assert.Throws<ArgumentNullException>(() => DataProviderFactory.CreatePersonalXsdDataProvider(Schema("Personal.xsd"), ""));
		}
	}
}
