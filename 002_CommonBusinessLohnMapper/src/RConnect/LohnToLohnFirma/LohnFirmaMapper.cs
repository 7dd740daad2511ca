/*
 * Builds the payroll company record from the company data and the client's payroll project.
 * MapLazy fills the header fields, the feature flags and the licence data, but only when project 0
 * of the payroll area is found; otherwise it returns an empty record. Map calls MapLazy first,
 * then puts the main site, taken from the unindexed company keys, at the front of the site array.
 * It appends the secondary sites from BetriebsstaetteMapper unless the feature list MapLazy
 * produced contains "payroll.hybrid". That entry depends on a configuration value, so this setting
 * decides whether secondary sites are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Addison.Configuration;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
    class LohnFirmaMapper<T> : LohnToLohnFirmaMapper<T> where T : LohnFirma
    {
        /// <summary>
        /// Built in the constructor with the same client, company, month and data provider. It is
        /// used only by Map, to append the secondary sites.
        /// </summary>
        private BetriebsstaetteMapper<LohnFirmaBetrieb> _betriebsstaettenMapper;

        internal LohnFirmaMapper(global::RConnect.Definitions.IMandant mandant
                              , ILohnFirma firma
                              , DateTime abrechnungsMonat
                              , PredefinedLicense? feature
                              , List<PredefinedFeature> teilFeatures
                              , ILohnFirmaXsdDataProvider firmaXsdDataProvider)

            : base(mandant, firma, abrechnungsMonat, feature, teilFeatures, firmaXsdDataProvider)
        {
            this._betriebsstaettenMapper = new BetriebsstaetteMapper<LohnFirmaBetrieb>(mandant, firma, abrechnungsMonat, firmaXsdDataProvider);
        }

        public override T Map()
        {
            // MapLazy must run first because the hybrid check below reads the features it sets.
            var lohnfirma = (LohnFirma)this.MapLazy();
            var betriebe = new List<LohnFirmaBetrieb>();
            // The main site always comes first in the array and is marked as the main site. Its
            // values come from the plain keys ("Name1", "Ort", …), not from the "BS_…#n" keys.
            betriebe.Add(new LohnFirmaBetrieb()
            {
                Name = this.Firma.GetDaten("Name1"),
                Betriebsnummer = Convert.ToString(Firma.GetDaten("Betriebsnr")),
                Ort = Firma.GetDaten("Ort"),
                Bundesland = this.Firma.GetDaten("Bundesland"),
                isHauptbetriebSpecified = true,
                isHauptbetrieb = true
            });
            // Only the description is compared; the entry's Value is ignored. All returns true on
            // an empty array, and features is null when no project was found, so in both cases the
            // secondary sites are appended.
            if (lohnfirma.features == null || lohnfirma.features.All(f => f.description != "payroll.hybrid"))
            {
              betriebe.AddRange(this._betriebsstaettenMapper.MapToList());
            }
            lohnfirma.Betrieb = betriebe.ToArray();

            return (T)lohnfirma;
        }


        public override T MapLazy()
        {
            LohnFirma lohnFirma = new LohnFirma();

            // If the project is missing or not an ILohnProjekt, none of the fields below are set.
            // Map still adds the sites to that empty record.
            ILohnProjekt projekt = (Mandant.GetProject(ProjektSachgebiet.Lohn, 0) as ILohnProjekt);
            if (projekt != null)
            {
                var abrechnungsmonat = this.Abrechnungsmonat;
                // The individual plan is looked up for the month after the billing month, so
                // billing month m asks for month m+1. Bearbeitungsmonat itself keeps the billing
                // month.
                lohnFirma.IndivLAPlan = new LohnFirmaIndivLAPlan
                {
                    Nummer = Convert.ToString(projekt.GetIndividuellenLAPlan(abrechnungsmonat.AddMonths(1)))
                };
                lohnFirma.Bearbeitungsmonat = abrechnungsmonat;
                lohnFirma.Bezeichnung1 = Firma.GetDaten("Name1");
                // Both name lines are cut to their first 255 characters.
                if (lohnFirma.Bezeichnung1.Length > 255)
                    lohnFirma.Bezeichnung1 = lohnFirma.Bezeichnung1.Substring(0, 255);
                lohnFirma.Bezeichnung2 = Firma.GetDaten("Name2");
                if (lohnFirma.Bezeichnung2.Length > 255)
                    lohnFirma.Bezeichnung2 = lohnFirma.Bezeichnung2.Substring(0, 255);
                lohnFirma.Branche = Firma.GetDaten("Branche");
                lohnFirma.Strasse = Firma.GetDaten("Strasse");
                lohnFirma.Ort = Firma.GetDaten("Ort");
                lohnFirma.PLZ = Firma.GetDaten("PLZ");
                lohnFirma.Bundesland = Firma.GetDaten("Bundesland");
                lohnFirma.Land = Firma.GetDaten("Laenderkennz");
                lohnFirma.Telefon = Firma.GetDaten("MandantGeschaeftspartnerTel1");
                lohnFirma.Mobiltelefon = Firma.GetDaten("MandantGeschaeftspartnerMobil");
                lohnFirma.Fax = Firma.GetDaten("MandantGeschaeftspartnerFax");
                lohnFirma.Email = Firma.GetDaten("MandantGeschaeftspartnerEmail");

                lohnFirma.WirtschaftsbereichSpecified = false;
                // The area is marked as specified only when the value parses to a positive
                // integer. The integer is cast straight to the enum.
                int iWirtschaftsbereich;
                if (int.TryParse(Firma.GetDaten("Wirtschaftsbereich"), out iWirtschaftsbereich) && iWirtschaftsbereich > 0)
                {
                  lohnFirma.Wirtschaftsbereich = (LohnFirmaWirtschaftsbereich)iWirtschaftsbereich;
                  lohnFirma.WirtschaftsbereichSpecified = true;
                }

                int iEntgeltfortzahlung;
                // A failed parse leaves 0, which falls into case 0 and marks the field
                // unspecified. For example "3" maps to Day3. A value outside 0–10 matches no case,
                // so neither the field nor its flag is touched.
                int.TryParse(Firma.GetDaten("TagBescheinigungLfz"), out iEntgeltfortzahlung);
                switch (iEntgeltfortzahlung)
                {
                  case 0:
                    lohnFirma.EntgeltfortzahlungSpecified = false;
                    break;
                  //1
                  case 1:
                        lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day1;
                        lohnFirma.EntgeltfortzahlungSpecified = true;
                        break;
                  //2
                  case 2:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day2;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //3
                  case 3:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day3;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //4
                  case 4:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day4;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //5
                  case 5:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day5;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //6
                  case 6:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day6;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //7
                  case 7:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day7;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //8
                  case 8:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day8;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //9 
                  case 9:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day9;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                  //10
                  case 10:
                    lohnFirma.Entgeltfortzahlung = PaymentOfWagesBusinessDeadline.Day10;
                    lohnFirma.EntgeltfortzahlungSpecified = true;
                    break;
                }

                lohnFirma.supportsBewegungsdatenForNeueMitarbeiter = true;//der LE unterstützt die Verguetungsdaten bei Neuanlage eines MA
                lohnFirma.supportsBewegungsdatenForNeueMitarbeiterSpecified = true;

                // Nine fixed features, each sent with Value true.
                List<LohnFirmaFeature> features = new List<LohnFirmaFeature>()
                {
                    new LohnFirmaFeature { description = "SofortmeldungDirekt", Value = true },
                    new LohnFirmaFeature { description = "NeueVerguetungsdatenErfassen", Value = true },
                    new LohnFirmaFeature { description = "FragebogenSenden", Value = true },
                    new LohnFirmaFeature { description = "eAU", Value = true },
                    new LohnFirmaFeature { description = "puz.eau.direct", Value = true },
                    new LohnFirmaFeature { description = "puz.privatehealthinsurancehandling.new", Value = true },
                    new LohnFirmaFeature { description = "puz.pueg", Value = true },
                    new LohnFirmaFeature { description = "LohnImportResultMessageAsZip", Value = true },
                    new LohnFirmaFeature { description = "payroll.useMultipleEmploymentPeriods", Value = true }
                };
                // Reads "PuZAlt" from section "Lohn", with a default of 0. Any positive value adds
                // "payroll.hybrid", which makes Map leave out the secondary sites.
                if (IniAccess.GetKonfigurationsWert("Lohn", "PuZAlt", 0) > 0)
                {
                    features.Add(new LohnFirmaFeature { description = "payroll.hybrid", Value = false });
                }

                lohnFirma.features = features.ToArray();

                lohnFirma.Lohnprogramm = LohnFirmaLohnprogramm.Item1;
                lohnFirma.LohnprogrammSpecified = true;
                lohnFirma.AnmeldezeitraumLStSpecified = false;
                lohnFirma.BeitragsschaetzerSpecified = false;
                lohnFirma.ZahlbetraegeAnDritte = null;

                // When a licence was passed in, the sub-feature list is copied in order into an
                // array sized by its Count. The list must not be null in that case.
                if (this._feature.HasValue)
                {
                    lohnFirma.PredefinedLicense = this._feature;
                    lohnFirma.PredefinedLicenseSpecified = true;
                    lohnFirma.PredefinedFeatures = new PredefinedFeature[this._teilFeatures.Count];
                    int index = 0;
                    foreach (var item in this._teilFeatures)
                    {
                        lohnFirma.PredefinedFeatures[index] = item;
                        index++;
                    }
                }
                else
                {
                    lohnFirma.PredefinedLicenseSpecified = false;
                }
            }

            return (T)lohnFirma;
        }
    }
}
