/*
 * Reads company-level payroll data for one mandantenNr, and all calls except GetGehaltsModelle
 * also for a month or date. It provides the LohnFirma, the valid Konfessionen, a Lohnart text by
 * number and text type, the Kostenrechnung and the Gehaltsmodelle as an ImportFile.
 */
using System;
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract;

namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Firmendaten aus dem Lohn (RConnect) lesen.
    /// </summary>
    public interface ILohnFirmaLohnRConnectDataProvider
    {
        LohnFirma FindFirma(uint mandantenNr, DateTime abrechnungsMonat, PredefinedLicense? feature, List<PredefinedFeature> teilFeatures, bool lazy = false);

        List<string> GetValidKonfessionen(uint mandantenNr, DateTime datum);

        string GetLohnartenText(uint mandantenNr, DateTime datum, uint nummer, uint abwTextTyp);

        Kostenrechnung GetKostenrechnung(uint mandantenNr, DateTime abrechnungsMonat);

        ImportFile GetGehaltsModelle(uint mandantenNr);
    }
}
