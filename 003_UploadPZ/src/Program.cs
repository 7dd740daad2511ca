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
        private static IBOLibrary _Lib;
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
            if (args.Length >= 7)
            {
                // Logging für Debug-Zwecke
                bool protokoll_aktiv = IniAccess.GetLokalenWert("Debug", "ProtokollHybrid", 0, "todebug.ini", false) != 0;
                string ini_dir_path = IniAccess.GetLokaleEinstellung("Early Access", "DatenUploadPfad", "", "todebug.ini", false);
                if (string.IsNullOrWhiteSpace(ini_dir_path))
                {
                    ini_dir_path = ConfigValues.GetConfigValue(KnownConfigElement.eApplicationPath);
                    ini_dir_path = Path.Combine(ini_dir_path, "Daten");
                }

                try
                {
                    if (protokoll_aktiv == true)
                    {
                        string fullPath = Path.Combine(ini_dir_path, "UploadPZ.log");
                        File.AppendAllText(fullPath, Environment.NewLine);
                        foreach (string arg in args)
                        {
                            File.AppendAllText(fullPath, arg + " ");
                        }
                        File.AppendAllText(fullPath, Environment.NewLine);
                    }

                    int ipos = 0;

                    string _logicPath = args[ipos++];
                    string _nameDB = args[ipos++];
                    if (bool.TryParse(_nameDB, out _))
                    {
                        _nameDB = string.Empty;
                        ipos--;
                    }

                    bool _protocolHybrid = bool.Parse(args[ipos++]);
                    string startAction = args[ipos++];
                    int _company = int.Parse(args[ipos++]);
                    string _Transferdatensatz = args[ipos++];

                    using (var lohnGlobal = GetGlobalProjectData(_logicPath, _nameDB))
                    {
                        if (lohnGlobal != null)
                        {
                            if (startAction == "request")
                            {
                                DateTime dateSince = DateTime.Parse(args[ipos++]);
                                DateTime dateUntil = DateTime.Parse(args[ipos]);
                                lohnGlobal.DoUploadHybrid(_company, _protocolHybrid, _Transferdatensatz, dateSince, dateUntil, "", true);
                            }
                            else if (startAction == "partInitial")
                            {
                                DateTime dateSince = DateTime.Parse(args[ipos++]);
                                DateTime dateUntil = dateSince;
                                string initalDblEntgelt = args[ipos++];
                                bool initalDontCountAsPre = bool.Parse(args[ipos]);

                                lohnGlobal.DoUploadHybrid(_company, false, _Transferdatensatz, dateSince, dateUntil, initalDblEntgelt, initalDontCountAsPre);
                            }
                            else
                            {
                                DateTime dateSince;
                                string _pseudoNumber;

                                dateSince = DateTime.Parse(args[ipos++]);
                                _pseudoNumber = args.Length > ipos ? args[ipos] : string.Empty;

                                lohnGlobal.DoUploadHybrid(_protocolHybrid, _company, _Transferdatensatz, dateSince, _pseudoNumber);
                            }
                        }
                    };
                }
                catch (Exception ex)
                {
                    string msg = ex.Message + Environment.NewLine;
                    msg += string.Join(" ", args);
                    Console.Error.WriteLine(msg);
                }
                finally
                {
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
            ILohnGlobal _LohnGlobal = null;
            try
            {
                // Ohne Lohn wie bei einem Fehler: die Bibliothek wird unten freigegeben und ersetzt
                _LohnGlobal = _Lib.GetGlobalProjectData(ProjektSachgebiet.Lohn, RCDefAction.NONE) as ILohnGlobal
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

            if (_Lib == null || _LohnGlobal == null)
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
                    _LohnGlobal = (ILohnGlobal)Assembly
                        .LoadFrom(Path.Combine(installDir, "rconnect.lohn.dll"))
                        .CreateInstance("rconnectlohn.LohnGlobal");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    throw;
                }
            }

            return _LohnGlobal;
        }

    }
}
