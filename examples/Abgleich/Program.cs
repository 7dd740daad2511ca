/*
 * Compares one employee record from the portal with the same record in the payroll database,
 * prints the differing fields and passes import records to payroll. Main first sets the culture
 * and database path, then builds the XSD provider, which the payroll provider and both mappers
 * need. The employee from the portal message and the payroll record are mapped into MergeModel
 * rows. The full row list is then passed to the import mapper. Once the try block is entered, the
 * portal is closed in finally on every return or exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Factory;
using Common.Business.Lohn.Mapper.Factory;

namespace Abgleich
{
    /// <summary>
    /// Beispiel für den Aufrufer der Bibliotheken: liest den Mitarbeiter der ersten offenen Lohnvorerfassung aus dem Portal
    /// und aus dem Lohn, zeigt die Felder, die sich unterscheiden, und gibt die Importsätze an den Lohn.
    /// Aufruf: Abgleich.exe &lt;Lohn-Datenbank&gt; [Mandant]
    /// </summary>
    internal class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Aufruf: Abgleich.exe <Lohn-Datenbank> [Mandant]");
                return 1;
            }

            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Set before any provider is created. The absolute path makes it independent of the
            // working directory.
            Environment.SetEnvironmentVariable("RCONNECT_DATABASE", Path.GetFullPath(args[0]));
            // Without a second argument the client number is 1. Non-numeric input throws here,
            // before the try block.
            uint mandantenNr = args.Length > 1 ? uint.Parse(args[1]) : 1;
            string schemas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas");
            var xsd = DataProviderFactory.CreatePersonalXsdDataProvider(Path.Combine(schemas, "Personal.xsd"), Path.Combine(schemas, "Lohnbase.xsd"));
            var portal = DataProviderFactory.CreatePortalMessageRConnectDataProvider();
            var lohn = DataProviderFactory.CreatePersonalLohnRConnectDataProvider(xsd);

            try
            {
                // A null result from Open also ends in the error below.
                var nachricht = portal.Open(mandantenNr)?.FirstOrDefault(s => s.Typ == "Lohnvorerfassung" && s.Personalstamm?.GeaenderteMitarbeiter != null);
                if (nachricht == null)
                {
                    Console.Error.WriteLine("Keine offene Lohnvorerfassung mit geänderten Mitarbeitern.");
                    return 1;
                }

                // Only the first changed employee file of the message and its first client and
                // employee are used.
                var personalExtern = portal.FindPersonal(nachricht.DirectoryPath, nachricht.Personalstamm.GeaenderteMitarbeiter[0].Datei.Value);
                string networkMemberId = personalExtern.Kunde.Mandant[0].Arbeitnehmer[0].Id;
                var personalIntern = lohn.Find<Personal>(mandantenNr, networkMemberId, 0, 0, 0);
                if (personalIntern == null)
                {
                    Console.Error.WriteLine($"Mitarbeiter {networkMemberId} ist nicht im Lohn.");
                    return 1;
                }

                var zeilen = MapperFactory.CreatePersonalToModelsMapper<IEnumerable<MergeModel>>(personalExtern, personalIntern, xsd).Map().ToList();
                Console.WriteLine($"Mitarbeiter {networkMemberId}: Portal gegen Lohn");
                // Values are compared by their text, so 1 and "1" count as equal and are not
                // printed.
                foreach (var zeile in zeilen.Where(z => z.IsMergeable && Convert.ToString(z.ValueExtern) != Convert.ToString(z.ValueIntern)))
                    Console.WriteLine($"  {zeile.GroupLabel} / {zeile.Label}: {zeile.ValueIntern} -> {zeile.ValueExtern}");

                var importe = MapperFactory.CreateModelsToImportMapper<IEnumerable<Import>>(mandantenNr, networkMemberId, nachricht.AktuellerMonat, "0", zeilen, xsd).Map();
                // Prints the count returned by Import.
                Console.WriteLine($"{lohn.Import(mandantenNr, importe)} Importsätze an den Lohn übergeben.");
                return 0;
            }
            finally
            {
                portal.Close();
            }
        }
    }
}
