/*
 * Command-line entry point that runs one hybrid payroll upload. Main reads positional arguments,
 * obtains the payroll global object through GetGlobalProjectData, and calls one of the
 * DoUploadHybrid overloads depending on the action argument. GetGlobalProjectData first connects
 * over HTTP and falls back to loading rconnect.dll from the program folder. The library and its
 * lock context are kept in two static fields so that Main's finally block can release whatever was
 * acquired, including after a failure. Errors are written to standard error together with the full
 * argument list.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Addison.Configuration;
using RConnect.Definitions;
using RConnect.Definitions.Enums;
using RConnect.Definitions.Lohn;

namespace UploadPZ
{
    class Program
    {
        /// <summary>
        /// Library obtained by GetGlobalProjectData; it is static so Main can unlock and dispose it
        /// after the upload.
        /// </summary>
        private static IBOLibrary _Lib;
        /// <summary>
        /// Lock context returned by _Lib.Lock(); it is disposed before the library is unlocked,
        /// both here and in Main's finally block.
        /// </summary>
        private static IContext _context;

        // Parameter 1: Logik DB (string)
        // Parameter 2: NameDB (string, optional)
        // Parameter 3: Protokoll hybrid
        // Parameter 4: Stattfindende Upload-Aktion
        // Parameter 5: Firma
        // Parameter 6: Transferdatensatz
        // Parameter 7: Datum 1
        // Parameter 8: Datum 2, initiale Entgeltvalue oder PseudoNumber (optional)
        // Parameter 9: Nicht als Vorerfassung zählen (nur Teil-Initial)
        static void Main(string[] args)
        {
            // With fewer than seven arguments the program exits without doing anything or writing
            // any message.
            if (args.Length >= 7)
            {
                // Logging für Debug-Zwecke
                bool protokollAktiv = IniAccess.GetLokalenWert("Debug", "ProtokollHybrid", 0, "todebug.ini", false) != 0;
                // The log folder comes from todebug.ini; if that setting is blank, the "Daten"
                // folder under the application path is used.
                string iniDirPath = IniAccess.GetLokaleEinstellung("Early Access", "DatenUploadPfad", "", "todebug.ini", false);
                if (string.IsNullOrWhiteSpace(iniDirPath))
                {
                    iniDirPath = ConfigValues.GetConfigValue(KnownConfigElement.eApplicationPath);
                    iniDirPath = Path.Combine(iniDirPath, "Daten");
                }

                try
                {
                    if (protokollAktiv == true)
                    {
                        // Each run appends one line holding all arguments separated by spaces,
                        // framed by line breaks.
                        string fullPath = Path.Combine(iniDirPath, "UploadPZ.log");
                        File.AppendAllText(fullPath, Environment.NewLine);
                        foreach (string arg in args)
                        {
                            File.AppendAllText(fullPath, arg + " ");
                        }
                        File.AppendAllText(fullPath, Environment.NewLine);
                    }

                    int ipos = 0;

                    string logicPath = args[ipos++];
                    string nameDb = args[ipos++];
                    // The database name is optional. If the second argument parses as a bool, it
                    // is really the protocol flag, so the index steps back. Example: "logic true
                    // request 12 T d1 d2" leaves nameDb empty and reads "true" as protocolHybrid.
                    if (bool.TryParse(nameDb, out _))
                    {
                        nameDb = string.Empty;
                        ipos--;
                    }

                    bool protocolHybrid = bool.Parse(args[ipos++]);
                    string startAction = args[ipos++];
                    int company = int.Parse(args[ipos++]);
                    string transferDatensatz = args[ipos++];

                    // If lohnGlobal is null, the using block does nothing. The object is disposed
                    // before the finally block releases the context and library.
                    using (var lohnGlobal = GetGlobalProjectData(logicPath, nameDb))
                    {
                        if (lohnGlobal != null)
                        {
                            // The "request" branch needs two dates. Without nameDb, that means
                            // exactly seven arguments.
                            if (startAction == "request")
                            {
                                DateTime dateSince = DateTime.Parse(args[ipos++]);
                                DateTime dateUntil = DateTime.Parse(args[ipos]);
                                lohnGlobal.DoUploadHybrid(company, protocolHybrid, transferDatensatz, dateSince, dateUntil, "", true);
                            }
                            else if (startAction == "partInitial")
                            {
                                // A partial initial upload uses a single date for both bounds and
                                // ignores the protocol flag. Without nameDb it needs eight
                                // arguments. With fewer, the IndexOutOfRangeException lands in the
                                // catch below.
                                DateTime dateSince = DateTime.Parse(args[ipos++]);
                                DateTime dateUntil = dateSince;
                                string initialEntgelt = args[ipos++];
                                bool initialDontCountAsPre = bool.Parse(args[ipos]);

                                lohnGlobal.DoUploadHybrid(company, false, transferDatensatz, dateSince, dateUntil, initialEntgelt, initialDontCountAsPre);
                            }
                            else
                            {
                                DateTime dateSince;
                                string pseudoNumber;

                                dateSince = DateTime.Parse(args[ipos++]);
                                // The pseudo number is optional; a missing last argument becomes
                                // an empty string.
                                pseudoNumber = args.Length > ipos ? args[ipos] : string.Empty;

                                lohnGlobal.DoUploadHybrid(protocolHybrid, company, transferDatensatz, dateSince, pseudoNumber);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including parse errors and missing arguments, ends up here
                    // and is reported on stderr with the message and the raw arguments.
                    string msg = ex.Message + Environment.NewLine;
                    msg += string.Join(" ", args);
                    Console.Error.WriteLine(msg);
                }
                finally
                {
                    // The context is disposed first, then the library is unlocked and disposed,
                    // the same order as in GetGlobalProjectData's catch block.
                    if (_Lib != null)
                    {
                        if (_context != null)
                        {
                            _context.Dispose();
                            _context = null;
                        }
                        _Lib.UnLock();
                        _Lib.Dispose();
                        _Lib = null;
                    }
                }
            }
        }

        private static ILohnGlobal GetGlobalProjectData(string logic, string nameDb)
        {
            // The first attempt uses an HTTP connection. A null result triggers the local fallback
            // below, which loads rconnect.dll from the executable's folder through reflection.
            _Lib = ResourceConnection.ConnectToLibrary(ResourceConnection.ConnectionType.Http, "", "", new DatabaseInformation(logic, nameDb), OpenMode.Generate);
            if (_Lib == null)
            {
                // Fallback to local rconnect.dll
                string installDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                _Lib = (IBOLibrary)Assembly
                    .LoadFrom(Path.Combine(installDir, "rconnect.dll"))
                    .CreateInstance("rconnect.BOLibrary");
            }

            if (_Lib == null)
            {
                MessageBox.Show("Failed to connect to the library.");
                return null;
            }

            // A library that is already open is reused as is. Otherwise it is opened in Generate
            // mode for the given logic and database name.
            if (_Lib.IsOpen() == false)
            {
                _Lib.OpenMode = OpenMode.Generate;
                if (_Lib.Open("", "", new DatabaseInformation(logic, nameDb)) == false)
                {
                    MessageBox.Show("Failed to open the library.");
                    return null;
                }
            }

            // The lock is held until Main's finally block, unless the catch below releases it
            // first.
            _context = _Lib.Lock();
            ILohnGlobal lohnGlobal = null;
            try
            {
                // Ohne Lohn wie bei einem Fehler: die Bibliothek wird unten freigegeben und ersetzt
                lohnGlobal = _Lib.GetGlobalProjectData(ProjektSachgebiet.Lohn, RCDefAction.NONE) as ILohnGlobal
                    ?? throw new InvalidOperationException("Keine Lohn-Daten in der Bibliothek.");
            }
            catch (Exception)
            {
                // Some error when we do a normal connect. Trying to work around by connecting on our own (below)
                if (_context != null)
                {
                    _context.Dispose();
                    _context = null;
                }
                _Lib.UnLock();
                _Lib.Dispose();
                _Lib = null;
            }

            // Reached after a failed or empty lookup. A fresh local library is loaded, opened and
            // locked, and the payroll object is created directly from rconnect.lohn.dll.
            if (_Lib == null || lohnGlobal == null)
            {
                string installDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                _Lib = (IBOLibrary)Assembly
                    .LoadFrom(Path.Combine(installDir, "rconnect.dll"))
                    .CreateInstance("rconnect.BOLibrary");

                if (_Lib == null)
                {
                    MessageBox.Show("Failed to create the library instance.");
                    return null;
                }

                if (_Lib.IsOpen() == false)
                {
                    _Lib.OpenMode = OpenMode.Generate;
                    if (_Lib.Open("", "", new DatabaseInformation(logic, nameDb)) == false)
                    {
                        MessageBox.Show("Failed to open the library.");
                        return null;
                    }
                }

                _context = _Lib.Lock();
                try
                {
                    // If this creation fails, the exception is shown in a message box and then
                    // rethrown. Main's catch reports it, and Main's finally releases the library
                    // locked just above.
                    lohnGlobal = (ILohnGlobal)Assembly
                        .LoadFrom(Path.Combine(installDir, "rconnect.lohn.dll"))
                        .CreateInstance("rconnectlohn.LohnGlobal");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    throw;
                }
            }

            // A null return makes Main skip the upload and only perform cleanup.
            return lohnGlobal;
        }

    }
}
