/*
 * Checks the firm provider against a test database that Datenbank seeds with one Mandant (Nr 1) in
 * a using block, so the database is disposed when each test ends. Each call to Provider goes
 * through the factory with the LohnFirma and Lohnbase schema files, and the tests query firm 1 for
 * March 2024 and compare the result with the seeded values. The seeded validity and settlement
 * dates sit on both sides of that month, so the filtering can be seen in the expected lists. Two
 * tests attach a handler to the application's Progress event and remove it in finally; another
 * writes a konfiguration.ini flag and deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using Xunit;
using static Lohn.Tests.PersonalProviderTests;
using static Lohn.Tests.Testdatenbank;

namespace Lohn.Tests
{
	public class LohnFirmaProviderTests
	{
		/// <summary>
		/// Reference month for every lookup: Werk Süd and Konfession fa end on 31.12.2023 and are
		/// expected to drop out, while Kostenstelle 120 (settled until 31.01.2024) drops out and
		/// 130 (until 30.04.2024) stays.
		/// </summary>
		private static readonly DateTime Maerz = new DateTime(2024, 3, 1);

		private static ILohnFirmaLohnRConnectDataProvider Provider() =>
			DataProviderFactory.CreateLohnFirmaLohnRConnectDataProvider(XsdTests.Schema("LohnFirma.xsd"), XsdTests.Schema("Lohnbase.xsd"));

		/// <summary>
		/// kostIntegration writes KostIntegration as 1 or 0, which decides whether
		/// GetKostenrechnung returns the Mandant's own Kostenstelle/Kostentraeger entries or those
		/// inside the Kostkreis entries. In the indexed keys, each #0 value equals the number of
		/// rows that follow: 2 plant sites, 2 salary templates and 3 template rows, each row's
		/// fields sharing one index. A row's TemplateGehaltsmodellZeileNr names the template it
		/// belongs to, so template 10 gets rows 1 and 2 and template 20 gets row 3. mehr passes
		/// extra entries, which one test uses to add a Mandant Nr 2.
		/// </summary>
		private static Personaldatenbank Datenbank(bool kostIntegration = false, params object[] mehr) => new Personaldatenbank(
			E("LohnartenPlan", new { Id = "LA-2024" }, E("Lohnart", new { Nummer = 2000, Text = "Gehalt laut Plan" })),
			E("Mandant", new { Nr = 1, Id = "M-1", LAPlan = "LA-2024", IndividuellerLAPlan = "IND-7", KostIntegration = kostIntegration ? 1 : 0 },
				Werte(("Name1", "Muster Bau GmbH"), ("Name2", "Hoch- und Tiefbau"), ("Betriebsnr", "12345678"), ("Ort", "München"), ("Bundesland", "BY"), ("Branche", "Bau"),
					("Strasse", "Hauptstraße 1"), ("PLZ", "80331"), ("Laenderkennz", "D"), ("MandantGeschaeftspartnerTel1", "089 1"), ("Wirtschaftsbereich", "2"), ("TagBescheinigungLfz", "3"),
					("BS_Name1#0", "2"), ("BS_Name1#1", "Werk Nord"), ("BS_Betriebsnr#1", "22222222"), ("BS_Ort#1", "Dachau"), ("BS_Bundesland#1", "BY"),
					("BS_Name1#2", "Werk Süd"), ("BS_Betriebsnr#2", "33333333"), ("BS_GueltigBis#2", "31.12.2023"),
					("TemplateGehaltsmodellNr#0", "2"), ("TemplateGehaltsmodellNr#1", "10"), ("TemplateGehaltsmodellBez#1", "Angestellte"), ("TemplateGehaltsmodellHinweis#1", "mit Zulagen"),
					("TemplateGehaltsmodellNr#2", "20"), ("TemplateGehaltsmodellBez#2", "Aushilfen"),
					("TemplateGehaltsmodellZeileNr#0", "3"),
					("TemplateGehaltsmodellZeileNr#1", "10"), ("TemplateGehaltsmodellZeileFeld#1", "1"), ("TemplateGehaltsmodellZeileAnzeigen#1", "1"), ("TemplateGehaltsmodellZeileBeschreibung#1", "Gehalt"),
					("TemplateGehaltsmodellZeileStartMonat#1", "1"), ("TemplateGehaltsmodellZeileZyklus#1", "1"), ("TemplateGehaltsmodellZeileLohnart#1", "2000"),
					("TemplateGehaltsmodellZeileNr#2", "10"), ("TemplateGehaltsmodellZeileFeld#2", "2"), ("TemplateGehaltsmodellZeileAnzeigen#2", "0"), ("TemplateGehaltsmodellZeileBeschreibung#2", "Quartalsprämie"),
					("TemplateGehaltsmodellZeileStartMonat#2", "3"), ("TemplateGehaltsmodellZeileZyklus#2", "3"), ("TemplateGehaltsmodellZeileLohnart#2", "2100"),
					("TemplateGehaltsmodellZeileNr#3", "20"), ("TemplateGehaltsmodellZeileFeld#3", "1"), ("TemplateGehaltsmodellZeileAnzeigen#3", "1"), ("TemplateGehaltsmodellZeileBeschreibung#3", "Urlaubsgeld"),
					("TemplateGehaltsmodellZeileStartMonat#3", "6"), ("TemplateGehaltsmodellZeileZyklus#3", "12"), ("TemplateGehaltsmodellZeileLohnart#3", "2200")),
				E("Konfession", new { Kuerzel = "ev" }), E("Konfession", new { Kuerzel = "rk", GueltigAb = "01.01.2000" }), E("Konfession", new { Kuerzel = "fa", GueltigBis = "31.12.2023" }),
				E("LohnartText", new { Nummer = 2100, TextTyp = 1, Text = "Prämie (abweichend)" }),
				E("Kostenstelle", new { Nummer = 100, Bezeichnung = "Verwaltung" }), E("Kostentraeger", new { Nummer = 900, Bezeichnung = "Projekt A" }),
				E("Kostkreis", null,
					E("Kostenstelle", new { Nummer = 110, Bezeichnung = "Bauhof" }),
					E("Kostenstelle", new { Nummer = 120, Bezeichnung = "Altlager", AbgerechnetBis = "31.01.2024" }),
					E("Kostenstelle", new { Nummer = 130, Bezeichnung = "Lager neu", AbgerechnetBis = "30.04.2024" }),
					E("Kostenstelle", new { Nummer = 199, Bezeichnung = "Bereich Technik", Bereich = 1 })),
				E("Kostkreis", null, E("Kostenstelle", new { Nummer = 910, Bezeichnung = "Projekt B" })),
				mehr));

		[Fact]
		public void FindFirma_liest_die_Firma_mit_ihren_Betriebsstaetten_und_meldet_den_Fortschritt()
		{
			using (Datenbank())
			{
				var fortschritt = new List<string>();
				// Records each report as text plus MaxCount, so the expected list at the end shows
				// both what was reported and the total.
				EventHandler<Addison.Framework.Base.ProgressEventArgs> melde = (sender, e) => fortschritt.Add($"{e.Text} {e.MaxCount}");
				// The handler sits on a shared application object, so the finally block below
				// removes it even if FindFirma throws, keeping later tests from writing into this
				// list.
				Addison.Framework.Base.ApplicationFactory.Application.Progress += melde;
				LohnFirma firma;
				try
				{
					// License and feature list are checked only after XML serialization below,
					// where they show up as the PredefinedLicense and PredefinedFeatures elements.
					firma = Provider().FindFirma(1, Maerz, PredefinedLicense.Standard, new List<PredefinedFeature> { PredefinedFeature.Sofortmeldung });
				}
				finally
				{
					Addison.Framework.Base.ApplicationFactory.Application.Progress -= melde;
				}

				// IndivLAPlan is expected to come from IndividuellerLAPlan (IND-7), not from
				// LAPlan.
				Assert.Equal(new[] { "IND-7", "Muster Bau GmbH", "Hoch- und Tiefbau", "Bau", "80331", "D", "089 1" }, new[] { firma.IndivLAPlan.Nummer, firma.Bezeichnung1, firma.Bezeichnung2, firma.Branche, firma.PLZ, firma.Land, firma.Telefon });
				Assert.Equal(Maerz, firma.Bearbeitungsmonat);
				// TagBescheinigungLfz "3" is expected to come back as Day3.
				Assert.Equal(PaymentOfWagesBusinessDeadline.Day3, firma.Entgeltfortzahlung);
				Assert.Equal(LohnFirmaLohnprogramm.Item1, firma.Lohnprogramm);
				// With no PuZAlt flag in konfiguration.ini, the feature list carries no
				// payroll.hybrid entry at all.
				Assert.DoesNotContain(firma.features, f => f.description == "payroll.hybrid");
				// The main site is built from the Mandant's own Betriebsnr and Name1 and comes
				// first with isHauptbetrieb true. Werk Nord follows, and Werk Süd is absent
				// because its GueltigBis of 31.12.2023 lies before March 2024.
				Assert.Equal(new[] { "12345678 Muster Bau GmbH True", "22222222 Werk Nord False" }, firma.Betrieb.Select(b => $"{b.Betriebsnummer} {b.Name} {b.isHauptbetrieb}"));
				// Two reports carry the site count 2 from BS_Name1#0, and a last report carries
				// MaxCount 0.
				Assert.Equal(new[] { "Lesen der Betriebsstätten 2", "Lesen der Betriebsstätten 2", "Lesen der Betriebsstätten 0" }, fortschritt);

				var xml = new StringWriter();
				new XmlSerializer(typeof(LohnFirma)).Serialize(xml, firma);
				var geschrieben = System.Xml.Linq.XElement.Parse(xml.ToString());
				Assert.Equal("Standard", (string)geschrieben.Element("PredefinedLicense"));
				Assert.Equal("Sofortmeldung", (string)geschrieben.Element("PredefinedFeatures").Element("PredefinedFeature"));

				// With lazy true the sites are not read and Betrieb stays null; null license and
				// feature arguments are accepted.
				Assert.Null(Provider().FindFirma(1, Maerz, null, null, lazy: true).Betrieb);
				// An unknown firm number yields null rather than an exception.
				Assert.Null(Provider().FindFirma(9, Maerz, null, null));
			}
		}

		[Fact]
		public void FindFirma_mit_PuZAlt_meldet_payroll_hybrid_und_nur_den_Hauptbetrieb()
		{
			// The flag file goes next to the test binaries, where the provider is expected to read
			// it.
			string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "konfiguration.ini");
			File.WriteAllText(ini, "[Lohn]\nPuZAlt=1\n");
			try
			{
				using (Datenbank())
				{
					var firma = Provider().FindFirma(1, Maerz, null, null);

					// With PuZAlt=1 the payroll.hybrid feature is present, but its Value is false.
					Assert.False(firma.features.Single(f => f.description == "payroll.hybrid").Value);
					// Only the main site remains, although Werk Nord is still valid in March.
					Assert.Equal("12345678", firma.Betrieb.Single().Betriebsnummer);
					// A null license argument leaves PredefinedLicenseSpecified false, so the
					// element is not serialized.
					Assert.False(firma.PredefinedLicenseSpecified);
				}
			}
			finally
			{
				// Deleted in finally so the flag cannot leak into other FindFirma tests.
				File.Delete(ini);
			}
		}

		[Fact]
		public void GetValidKonfessionen_und_GetLohnartenText_lesen_Konfessionen_und_Texte_des_Datums()
		{
			using (Datenbank())
			{
				// ev has no dates and rk is valid from 2000, while fa ended on 31.12.2023 and is
				// left out.
				Assert.Equal(new[] { "ev", "rk" }, Provider().GetValidKonfessionen(1, Maerz));
				// The Mandant's LohnartText for 2100 with TextTyp 1 is returned.
				Assert.Equal("Prämie (abweichend)", Provider().GetLohnartenText(1, Maerz, 2100, 1));
				// 2000 has no Mandant text, so the text from the LohnartenPlan LA-2024 is used.
				Assert.Equal("Gehalt laut Plan", Provider().GetLohnartenText(1, Maerz, 2000, 1));
				// A wage type found in neither place gives null.
				Assert.Null(Provider().GetLohnartenText(1, Maerz, 9999, 1));
			}
		}

		[Fact]
		public void GetKostenrechnung_liest_die_eigenen_Listen_oder_die_der_Kostenrechnung()
		{
			// Mandant 2 is seeded with only its number, so it has no cost lists.
			using (Datenbank(false, E("Mandant", new { Nr = 2 })))
			{
				var kostenrechnung = Provider().GetKostenrechnung(1, Maerz);
				// Without integration, only the Mandant's own Kostenstelle and Kostentraeger
				// entries are listed; the Kostkreis entries are ignored.
				Assert.Equal(new[] { "100 Verwaltung" }, kostenrechnung.Kostenstellen.Select(e => $"{e.nummer} {e.bezeichnung}"));
				Assert.Equal(new[] { "900 Projekt A" }, kostenrechnung.Kostentraeger.Select(e => $"{e.nummer} {e.bezeichnung}"));
				// A Mandant without cost data yields null, not empty lists.
				Assert.Null(Provider().GetKostenrechnung(2, Maerz));
			}
			using (Datenbank(true))
			{
				var kostenrechnung = Provider().GetKostenrechnung(1, Maerz);
				// With integration, 120 drops out because it was settled on 31.01.2024, and 199
				// drops out, the only entry carrying Bereich = 1; 110 and 130 remain.
				Assert.Equal(new[] { "110 Bauhof", "130 Lager neu" }, kostenrechnung.Kostenstellen.Select(e => $"{e.nummer} {e.bezeichnung}"));
				Assert.Equal(new[] { "910 Projekt B" }, kostenrechnung.Kostentraeger.Select(e => $"{e.nummer} {e.bezeichnung}"));
			}
		}

		[Fact]
		public void GetGehaltsModelle_liest_die_Vorlagen_mit_Zeilen_und_gibt_die_Sperre_immer_frei()
		{
			using (Datenbank())
			{
				// An unknown firm yields null.
				Assert.Null(Provider().GetGehaltsModelle(9));

				var modelle = Provider().GetGehaltsModelle(1).gehaltmodelle;

				// Template 20 has no Hinweis, so the formatted text ends in a trailing space.
				Assert.Equal(new[] { "10 Angestellte mit Zulagen", "20 Aushilfen " }, modelle.Select(m => $"{m.id} {m.name} {m.hinweis}"));
				// Row 2 has Anzeigen "0", which becomes False, and Zyklus "3", which becomes
				// Vierteljaehrlich; Zyklus "1" becomes Monatlich. The property name bezeichung is
				// used as it stands.
				Assert.Equal(new[] { "1 Gehalt True 1 Monatlich 2000", "2 Quartalsprämie False 3 Vierteljaehrlich 2100" }, modelle[0].zeilen.Select(z => $"{z.feld} {z.bezeichung} {z.anzeige} {z.startmonat} {z.zyklus} {z.lohnart}"));
				// The single row of template 20 has Zyklus "12", which becomes Jaehrlich.
				Assert.Equal(Zyklus.Jaehrlich, modelle[1].zeilen.Single().zyklus);
			}
		}
	}
}
