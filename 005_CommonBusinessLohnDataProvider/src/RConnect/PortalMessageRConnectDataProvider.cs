using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;

namespace Common.Business.Lohn.Data.Provider.RConnect
{
    /// <summary>
    ///     Provider für Portalmessages.
    /// </summary>
    internal class PortalMessageRConnectDataProvider
        : RConnectDataProvider, IPortalMessageRConnectDataProvider, IDisposable
    {
        #region Constants

        private const string FileStatusFileName = "FileStatus.xml";

        /// <summary>
        /// Every read in this class queries with isKanzlei set to false.
        /// </summary>
        private const bool IsKanzlei = false;

        #endregion

        #region Fields

        /// <summary>
        /// All instances extract messages below the same system temp directory.
        /// </summary>
        private static readonly string BaseDirectoryPath = Path.GetTempPath();

        private static object _LockObject = new object();

        private XmlSerializer _fileStatusSerializer = new XmlSerializer(typeof(List<FileStatus>));

        private XmlSerializer _personalSerializer = new XmlSerializer(typeof(Personal));

        /// <summary>
        /// This maps each message type to the messages extracted in the current session. Close
        /// processes and deletes their directories and then resets it.
        /// </summary>
        private Dictionary<string, List<Struktur>> _strukturList = new Dictionary<string, List<Struktur>>();

        private XmlSerializer _strukturSerializer = new XmlSerializer(typeof(Struktur));

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Konstruktor.
        /// </summary>
        /// <param name="user">
        ///     Benutzername.
        /// </param>
        /// <param name="password">
        ///     Passwort.
        /// </param>
        /// <param name="detectConnectionType">
        ///     Automatische Erkennung des ConnectionTypes.
        /// </param>
        internal PortalMessageRConnectDataProvider(string user, string password, bool detectConnectionType)
            : base(user, password, detectConnectionType)
        {
        }

        #endregion

        #region Interface Implementations

        #region IPortalMessageRConnectDataProvider

        /// <summary>
        ///     Schließen des Providers.
        /// </summary>
        public void Close()
        {
            // The lock object is static, so RConnect work is serialized across all instances of
            // this provider.
            lock (_LockObject)
            {
                #region Check Instance Data

                if (_strukturList == null)
                {
                    return;
                }

                #endregion

                // Without a library Close returns early, and the extracted directories stay on
                // disk and in the dictionary.
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return;
                }

                #region RConnect Error Handling

                // The inner finally releases the RConnect lock before the outer one closes the
                // connection, and both run even when the call throws.
                try
                {
                    LockRConnect();
                    try
                    {
                        Close(GetLibrary());
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Serialisiert die FileStatusListe als untergeordnetes Dokument
        ///     und aktualisiert die IsVerarbeitet-Eigenschaft des Portalmessages.
        /// </summary>
        /// <param name="directoryPath">
        ///     Der Pfad, wohin die serialisierten Liste geschrieben werden soll.
        /// </param>
        /// <param name="statusList">
        ///     Liste der Status.
        /// </param>
        public void Create(string directoryPath, IEnumerable<FileStatus> statusList)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return;
            }

            if (statusList == null)
            {
                return;
            }
            // statusList is enumerated several times, here and in Save and IsCompleted, so a lazy
            // sequence is evaluated again each time.
            if (statusList.Count() == 0)
            {
                return;
            }

            #endregion

            // The status file is written before the flag is derived. SetVerarbeitet only reaches
            // messages opened in this instance, matched by their extraction directory.
            Save(BuildPath(directoryPath, FileStatusFileName), statusList);

            var isVerarbeitet = IsCompleted(statusList);
            SetVerarbeitet(directoryPath, isVerarbeitet);
        }

        /// <summary>
        ///     Liefert die FileStatusListe des untergeordneten Dokumentes, sofern vorhanen.
        /// </summary>
        /// <param name="directoryPath">
        ///     Der Pfad, wo sich das Dokument befjndet.
        /// </param>
        /// <returns>
        ///     Liefert die FileStatusListe des untergeordneten Dokumentes.
        /// </returns>
        public IEnumerable<FileStatus> FindFileStatusList(string directoryPath)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return null;
            }

            #endregion

            // This returns null when the directory is blank, when the path lies outside it, or
            // when FileStatus.xml does not exist.
            return ReadFileStatusList(BuildPath(directoryPath, FileStatusFileName));
        }

        /// <summary>
        ///     Liefert ein einzelnes Portalmessage.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <returns>
        ///     Liefert die Portalmessages wenn vorhanen, sonst null.
        /// </returns>
        public PortalMessagePackageModel FindPackage(uint mandantenNr, Guid? officeManagerEntryId)
        {
            #region Check Parameters

            // A missing id returns before any RConnect session is opened.
            if (officeManagerEntryId == null)
            {
                return null;
            }

            #endregion

            return ReadPackage(mandantenNr, officeManagerEntryId);
        }

        /// <summary>
        ///     Liefert die Portalmessages.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liefert die Portalmessages wenn vorhanen, sonst null.
        /// </returns>
        public IEnumerable<PortalMessagePackageModel> FindPackages(uint mandantenNr, bool? isVerarbeitet = null)
        {
            return ReadPackages(mandantenNr, isVerarbeitet);
        }

        /// <summary>
        ///     Liefert eine persönliche Info von den vorhandenen Personalen,
        ///     sofern dieser im Ordner liegt.
        /// </summary>
        /// <param name="directoryPath">
        ///     Der Pfad, wo der Personale liegt.
        /// </param>
        /// <param name="fileName">
        ///     Der Dateiname vom Personale.
        /// </param>
        /// <returns>
        ///     Liefert eine persönliche LFK-Info, sofern dieser im Ordner liegt.
        /// </returns>
        public Personal FindPersonal(string directoryPath, string fileName)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return null;
            }

            #endregion

            return ReadPersonal(BuildPath(directoryPath, fileName));
        }

        /// <summary>
        ///     Lies die Personal.xml-Datei aus den Struktur.xml-Informationen
        ///     des angegebenen RConnect-Ordners.
        /// </summary>
        /// <param name="directoryPath">
        ///     Das fsysMessageDir-Verzeichnis von RConnect.
        /// </param>
        /// <param name="networkmemberId">
        ///     Die NetworkMemberID des Mitarbeiters, die zu ladende LFK-Informationen
        ///     avisiert hat.
        /// </param>
        /// <returns>
        ///     Die zum Mitarbeiter gehörenden LFK-Informationen oder NULL
        ///     wenn es zu dem Mitarbeiter keine LFK-Informationen gab.
        /// </returns>
        public Personal FindNeuenMitarbeiter(string directoryPath, string networkmemberId)
        {
            // This returns the first new employee whose file carries networkmemberId as the Id of
            // the first Arbeitnehmer of the first Mandant. The comparison is ordinal and
            // case-sensitive. Files that resolve outside directoryPath or do not exist are
            // skipped.
            Personal ret = null;

            var struktur = ReadStruktur(directoryPath);
            if (struktur != null
                && struktur.Personalstamm != null
                && struktur.Personalstamm.NeueMitarbeiter != null
                && struktur.Personalstamm.NeueMitarbeiter.Length > 0)
            {
                foreach (var neuerMitarbeiter in struktur.Personalstamm.NeueMitarbeiter)
                {
                    var infoFilename = BuildPath(directoryPath, neuerMitarbeiter.Datei.Value);
                    if (!string.IsNullOrEmpty(infoFilename) && File.Exists(infoFilename))
                    {
                        using (var file = new FileStream(infoFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        if (file != null)
                        {
                            // Deserializing throws if the file is not a Personal document, and the
                            // indexing below throws if either array is empty.
                            var ser = new XmlSerializer(typeof(Personal));
                            var personal = (Personal)ser.Deserialize(file);
                            file.Close();
                            if (personal.Kunde.Mandant[0].Arbeitnehmer[0].Id == networkmemberId)
                            {
                                ret = personal;
                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        ///     Lies die Sofortmeldung Übersichten-Datei aus den Struktur.xml-Informationen
        ///     des angegebenen RConnect-Ordners.
        /// </summary>
        /// <param name="path">
        ///     Das fsysMessageDir-Verzeichnis von RConnect.
        /// </param>
        /// <param name="pers">
        ///     Die Personal-Parameter zur Identifizierung des Mitarbeiters.
        /// </param>
        public DataTable FindSofortmeldeInfos(string path, Personal pers)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            if (!File.Exists(path))
            {
                return null;
            }

            var sofortmeldungenSet = new DataSet("Set");
            sofortmeldungenSet.ReadXml(path);
            // The file must contain a table named Sofortmeldungen; otherwise Tables returns null
            // and this line throws.
            var sofortmeldungenView = sofortmeldungenSet.Tables["Sofortmeldungen"].DefaultView;
            // pers must hold at least one Mandant with at least one Arbeitnehmer, because index 0
            // is used.
            var id = pers.Kunde.Mandant[0].Arbeitnehmer[0].Id.ToUpper();
            // Rows match when ArbeitnehmerID equals the upper-cased id either with or without
            // surrounding braces.
            var idbrace = string.Empty;
            if (id.StartsWith("{"))
            {
                // This strips the first and the last character. Example: "{ABC}" (length 5)
                // becomes "ABC}" after the first Remove, whose last index is id.Length - 2 = 3,
                // giving "ABC".
                idbrace = id.Remove(0, 1).Remove(id.Length - 2, 1);
            }
            else
            {
                idbrace = "{" + id + "}";
            }
            // Single quotes are doubled to escape them inside the RowFilter string literals.
            sofortmeldungenView.RowFilter = string.Format("ArbeitnehmerID = '{0}' or ArbeitnehmerID = '{1}'",
                id.Replace("'", "''"), idbrace.Replace("'", "''"));
            return sofortmeldungenView.ToTable();
        }

        /// <summary>
        ///     Liefert eine GehaltErfassung von den vorhandenen GehaltErfassungen,
        ///     sofern dieses im Ordner liegt.
        /// </summary>
        /// <param name="directoryPath">
        ///     Der Pfad, wo GehaltErfassung liegt.
        /// </param>
        /// <param name="fileName">
        ///     Der Dateiname der GehaltErfassung.
        /// </param>
        /// <returns>
        ///     Liefert eine  GehaltErfassung, sofern dieses im Ordner liegt,
        ///     sonst NULL.
        /// </returns>
        public GehaltErfassung FindGehaltErfassung(string directoryPath, string fileName)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return null;
            }

            #endregion

            return ReadGehaltErfassung(BuildPath(directoryPath, fileName));
        }

        /// <summary>
        ///     Liefert den Pfad wo eine Datei zu finden ist.
        /// </summary>
        /// <param name="directoryPath">
        ///     Das Verzeichnis in dem die Datei gesucht werden soll.
        /// </param>
        /// <param name="fileName">
        ///     Dateioname.
        /// </param>
        /// <returns>
        ///     Liefert den Pfad wo die Datei vorhanden ist.
        /// </returns>
        public string GetPath(string directoryPath, string fileName)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(fileName))
            {
                return null;
            }

            #endregion

            return BuildPath(directoryPath, fileName);
        }

        /// <summary>
        ///     Öffnen des Providers.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <returns>
        ///     Liefert die Strukturen der geöffneten Nachrichten.
        /// </returns>
        public IEnumerable<Struktur> Open(uint mandantenNr)
        {
            // The previous session is closed first, which processes and deletes all directories
            // extracted earlier before new ones are extracted.
            Close();
            return ReadAllMessages(mandantenNr);
        }

        /// <summary>
        ///     Öffnen des Providers für einzelne Packages.
        /// </summary>
        /// <param name="packages">
        ///     Liste der Packages.
        /// </param>
        /// <returns>
        ///     Liefert die Strukturen der geöffneten Nachrichten.
        /// </returns>
        public IEnumerable<Struktur> Open(IEnumerable<PortalMessagePackageModel> packages)
        {
            // The previous session is closed even when packages is null or empty.
            Close();
            if (packages == null)
            {
                return null;
            }

            if (packages.Count() == 0)
            {
                return null;
            }

            return ReadMessages(packages);
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        ///     Erstellt einen Pfad.
        /// </summary>
        /// <param name="directoryPath">RConnect directory path.</param>
        /// <param name="path">File in the directory path.</param>
        /// <returns>Returns the new path, or null if it lies outside the directory path.</returns>
        private string BuildPath(string directoryPath, string path)
        {
            // Path.Combine returns the second part unchanged when it is rooted, so a rooted file
            // name is caught only by the prefix check below.
            var combined = Path.Combine(directoryPath, path);
            // The base path is normalized and given exactly one trailing separator, so a sibling
            // directory such as "C:\tmp\msg2" does not count as lying inside "C:\tmp\msg".
            // Example: base "C:\tmp\msg\" with file "..\x.xml" resolves to "C:\tmp\x.xml", fails
            // the prefix test and yields null.
            var basePath = Path.GetFullPath(directoryPath)
                               .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                           + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(combined);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            // The combined path is returned, not the normalized full path. Callers must expect
            // null. ReadFileStatusList, ReadPersonal, ReadGehaltErfassung and Save treat null as
            // nothing to do, and FindNeuenMitarbeiter skips the entry.
            return combined;
        }

        /// <summary>
        ///     Schließen des Providers.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        private void Close(IBOLibrary boLibrary)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return;
            }

            #endregion

            #region Check Instance Data

            if (_strukturList == null)
            {
                return;
            }

            #endregion

            using var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung();
            if (aporVerwaltung == null)
            {
                return;
            }

            // For each extracted message, the directory is passed to the message's Save,
            // IsVerarbeitet is synced from FileStatus.xml, and then the directory is deleted.
            // Deletion must come last because the status file is read from that directory.
            foreach (var kvStatus in _strukturList)
            {
                if (kvStatus.Value != null)
                {
                    foreach (var struktur in kvStatus.Value)
                    {
                        if (struktur != null)
                        {
                            if (struktur.OfficeManagerEntryId != null
                                && Directory.Exists(struktur.DirectoryPath))
                            {
                                if (aporVerwaltung.GetPortalNachricht(struktur.OfficeManagerEntryId.Value) is IPortalNachrichtDaten portalMessage)
                                {
                                    portalMessage.Save(struktur.DirectoryPath);

                                    // The status file is read after the Save call. The flag is
                                    // changed only when the file holds at least one entry and the
                                    // derived value differs from the current one.
                                    var packageStatusList = FindFileStatusList(struktur.DirectoryPath);
                                    if (packageStatusList != null
                                        && packageStatusList.Count() > 0)
                                    {
                                        var packageIsVerarbeitet = IsCompleted(packageStatusList);
                                        if (portalMessage.IsVerarbeitet != packageIsVerarbeitet)
                                        {
                                            portalMessage.Update(packageIsVerarbeitet);
                                        }
                                    }
                                }
                            }

                            // The directory is deleted even when the entry has no id or the
                            // message is no longer found, so every tracked temp directory is
                            // removed on Close.
                            if (Directory.Exists(struktur.DirectoryPath))
                            {
                                Directory.Delete(struktur.DirectoryPath, true);
                            }
                        }
                    }
                }
            }

            #region Reset Instance Data

            // This is reset to an empty dictionary rather than null, so a repeated Close finds
            // nothing to process and later reads can still add entries.
            _strukturList = new Dictionary<string, List<Struktur>>();

            #endregion
        }

        /// <summary>
        ///     Ermittelung ob der Vorgang abgeschlossen ist.
        /// </summary>
        /// <param name="statusList">
        ///     Liste der Status.
        /// </param>
        /// <returns>
        ///     Ermittelung ob der Vorgang abgeschlossen ist.
        /// </returns>
        private bool IsCompleted(IEnumerable<FileStatus> statusList)
        {
            if (statusList == null)
            {
                return false;
            }

            if (statusList.Count() == 0)
            {
                return false;
            }

            // Null entries are ignored, and both Complete and Error count as finished. Example:
            // [Complete, Error, null] gives 2 == 2 and true, while [Complete, None] gives 1 != 2
            // and false. If every entry is null, both counts are 0 and the result is true.
            var countAll = statusList.Where(p => p != null).Count();
            var countCompleted = statusList
                                    .Where(p => p != null &&
                                                (p.Status == FileProcessStatus.Complete || p.Status == FileProcessStatus.Error))
                                    .Count();

            return countAll == countCompleted;
        }

        /// <summary>
        ///     Mappen des Nachrichteinträge auf den Control.
        /// </summary>
        /// <param name="mandantenName">
        ///     Mandant Kurzbezeichnung siehe IMandant.GetKurzbezeichnung().
        /// </param>
        /// <param name="portalNachrichtDaten">
        ///     Die einzelne Nachricht.
        /// </param>
        /// <returns>
        ///     Liefert einen Verarbeitungseintrag.
        /// </returns>
        private PortalMessagePackageModel MapToPackage(string mandantenName, IPortalNachrichtDaten portalNachrichtDaten)
        {
            #region Check Parameters

            if (portalNachrichtDaten == null)
            {
                return null;
            }

            #endregion

            var result = new PortalMessagePackageModel();
            result.MandantenNr = portalNachrichtDaten.MandantNr;
            result.MandantenName = mandantenName;
            result.OfficeManagerEntryId = portalNachrichtDaten.Id;
            result.Description = portalNachrichtDaten.Beschreibung;
            result.ReceiveTimestamp = portalNachrichtDaten.Empfangen;
            result.IsVerarbeitet = portalNachrichtDaten.IsVerarbeitet;
            if (portalNachrichtDaten.IsVerarbeitet)
            {
                result.IsVerarbeitetText = "erledigt";
            }
            else
            {
                result.IsVerarbeitetText = "offen";
            }

            return result;
        }

        /// <summary>
        ///     Mappen des Nachrichteinträge auf den Control.
        /// </summary>
        /// <param name="portalNachrichtDaten">
        ///     Die einzelne Nachricht.
        /// </param>
        /// <returns>
        ///     Liefert einen Verarbeitungseintrag.
        /// </returns>
        private Struktur MapToStruktur(IPortalNachrichtDaten portalNachrichtDaten)
        {
            #region Check Parameters

            if (portalNachrichtDaten == null)
            {
                return null;
            }

            #endregion

            // The message is extracted into a directory under the system temp path. That directory
            // stays tracked by this instance until Close deletes it.
            var directoryPath = portalNachrichtDaten.ExtractToFileSystem(BaseDirectoryPath);
            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return null;
            }

            var result = ReadStruktur(directoryPath);
            if (result == null)
            {
                // A directory without a Struktur file is not tracked anywhere, so it is removed
                // here instead of being left in the temp folder.
                Directory.Delete(directoryPath, true);
                return null;
            }

            result.DirectoryPath = directoryPath;
            result.OfficeManagerEntryId = portalNachrichtDaten.Id;
            result.Erstellt = portalNachrichtDaten.Empfangen;
            result.SetIgnored = false;

            var statusList = FindFileStatusList(directoryPath);
            if (statusList != null)
            {
                // Any status other than None marks the package as already started.
                if (statusList.Any(x => x.Status != FileProcessStatus.None))
                {
                    result.IsInProgress = true;
                }
            }

            return result;
        }

        /// <summary>
        ///     Deserialisiere die FileStatusList Datei.
        /// </summary>
        /// <param name="path">
        ///     Der Pfad und der Dateinamen zu deserialisierenden Datei.
        /// </param>
        /// <returns>
        ///     Die deserialisierte FileStatusList Datei.
        /// </returns>
        private IEnumerable<FileStatus> ReadFileStatusList(string path)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            if (!File.Exists(path))
            {
                return null;
            }

            #endregion

            // The file is opened exclusively, as in ReadStruktur. The serializer was built for
            // List<FileStatus>, which makes this cast hold.
            using (var fsRead = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (List<FileStatus>)_fileStatusSerializer.Deserialize(fsRead);
            }
        }

        /// <summary>
        ///     Lesen aller offenen Nachrichten des Mandanten.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadAllMessages(uint mandantenNr)
        {
            // Types are read in the order Lohnvorerfassung, Sofortmeldung, Personalfragebogen and
            // concatenated in that order. A type with no messages yields null and is skipped. The
            // result is null only when all three reads yield null. Each read opens its own
            // RConnect session.
            IEnumerable<Struktur> resultA;
            IEnumerable<Struktur> resultB;
            IEnumerable<Struktur> resultC;

            // Lohnvorerfassungen
            resultA = ReadMessages(mandantenNr, IsKanzlei, "Lohnvorerfassung", false);
            if (resultA != null)
            {
                var messages = resultA.ToList();

                // Sofortmeldungen
                resultB = ReadMessages(mandantenNr, IsKanzlei, "Sofortmeldung", false);
                if (resultB != null)
                {
                    messages.AddRange(resultB);
                }

                // Personalfragebögen
                resultC = ReadMessages(mandantenNr, IsKanzlei, "Personalfragebogen", false);
                if (resultC != null)
                {
                    messages.AddRange(resultC);
                }

                return messages;
            }

            // Sofortmeldungen
            resultA = ReadMessages(mandantenNr, IsKanzlei, "Sofortmeldung", false);
            if (resultA != null)
            {
                var messages = resultA.ToList();

                // Personalfragebögen
                resultB = ReadMessages(mandantenNr, IsKanzlei, "Personalfragebogen", false);
                if (resultB != null)
                {
                    messages.AddRange(resultB);
                }

                return messages;
            }

            // Personalfragebögen
            return ReadMessages(mandantenNr, IsKanzlei, "Personalfragebogen", false);
        }

        /// <summary>
        ///     Lesen der offenen Personalfragebögen des Mandanten.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadPersonalfragebogen(uint mandantenNr)
        {
            return ReadMessages(mandantenNr, IsKanzlei, "Personalfragebogen", false);
        }

        /// <summary>
        ///     Lesen der offenen Lohnvorerfassungen des Mandanten.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadLohnvorerfassungen(uint mandantenNr)
        {
            return ReadMessages(mandantenNr, IsKanzlei, "Lohnvorerfassung", false);
        }

        /// <summary>
        ///     Lesen der offenen Sofortmeldungen des Mandanten.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadSofortmeldungen(uint mandantenNr)
        {
            return ReadMessages(mandantenNr, IsKanzlei, "Sofortmeldung", false);
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Packages.
        /// </summary>
        /// <param name="packages">
        ///     Liste der Packages.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadMessages(IEnumerable<PortalMessagePackageModel> packages)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                #region RConnect Error Handling

                try
                {
                    LockRConnect();
                    try
                    {
                        return ReadMessages(GetLibrary(), packages);
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadMessages(uint mandantenNr, bool isKanzlei, string typ, bool? isVerarbeitet)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                #region RConnect Error Handling

                try
                {
                    LockRConnect();
                    try
                    {
                        return ReadMessages(GetLibrary(), mandantenNr, isKanzlei, typ, isVerarbeitet);
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadMessages(IBOLibrary boLibrary, uint mandantenNr,
            bool isKanzlei, string typ, bool? isVerarbeitet)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return null;
            }

            #endregion

            // The entry for this type is cleared first, so every early return below leaves null
            // for it, which Close and SetVerarbeitet skip.
            _strukturList[typ] = null;

            using (var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung())
            {
                if (aporVerwaltung == null)
                {
                    return null;
                }

                // Without a flag, all messages of the type are requested; with a flag, only those
                // with that IsVerarbeitet value.
                var portalMessageList = isVerarbeitet != null ?
                   aporVerwaltung.GetPortalNachrichten(mandantenNr, isKanzlei, typ, isVerarbeitet.Value)
                   :
                   aporVerwaltung.GetPortalNachrichten(mandantenNr, isKanzlei, typ);

                if (portalMessageList == null)
                {
                    return null;
                }

                if (portalMessageList.Count == 0)
                {
                    return null;
                }

                var result = new List<Struktur>();
                foreach (var portalMessage in portalMessageList)
                {
                    if (portalMessage != null)
                    {
                        var mapped = MapToStruktur(portalMessage);
                        if (mapped != null)
                        {
                            mapped.Typ = typ;
                            result.Add(mapped);
                        }
                    }
                }
                // Only messages that could be extracted and had a Struktur file are recorded.
                // These are the directories that Close later processes and deletes.
                _strukturList[typ] = result;

                return result;
            }
        }

        /// <summary>
        ///     Ändert das IsVerarbeitet-Flag des Portalmessages.
        /// </summary>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Das anzugebende Flag.
        /// </param>
        private void SetVerarbeitet(Guid? officeManagerEntryId, bool isVerarbeitet)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return;
                }

                #region RConnect Error Handling

                try
                {
                    LockRConnect();
                    try
                    {
                        SetVerarbeitet(GetLibrary(), officeManagerEntryId, isVerarbeitet);
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Änderte das IsVerarbeitet-Flag des Verzeichnisses.
        /// </summary>
        /// <param name="directoryPath">
        ///     AppData-Directory.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Das anzugebende Flag.
        /// </param>
        private void SetVerarbeitet(string directoryPath, bool isVerarbeitet)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(directoryPath))
            {
                return;
            }

            #endregion

            #region Check Instance Data

            if (_strukturList == null)
            {
                return;
            }

            if (_strukturList.Count == 0)
            {
                return;
            }

            #endregion

            foreach (var kvStatus in _strukturList)
            {
                if (kvStatus.Value != null)
                {
                    // SingleOrDefault throws if one type list holds two entries with the same
                    // directory path. The comparison ignores case.
                    var struktur = kvStatus.Value
                        .SingleOrDefault(p => p != null
                                              && !string.IsNullOrWhiteSpace(p.DirectoryPath)
                                              && p.DirectoryPath.Equals(directoryPath, StringComparison.OrdinalIgnoreCase));
                    if (struktur != null)
                    {
                        // This goes through the locked overload, which opens and closes its own
                        // RConnect session for each match.
                        SetVerarbeitet(struktur.OfficeManagerEntryId, isVerarbeitet);
                    }
                }
            }
        }

        /// <summary>
        ///     Änderte das IsVerarbeitet-Flag des Verzeichnisses.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Das anzugebende Flag.
        /// </param>
        private void SetVerarbeitet(IBOLibrary boLibrary, Guid? officeManagerEntryId, bool isVerarbeitet)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return;
            }
            if (officeManagerEntryId == null)
            {
                return;
            }

            #endregion

            using (var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung())
            {
                if (aporVerwaltung == null)
                {
                    return;
                }

                // Update is called only when the flag actually changes.
                if (aporVerwaltung.GetPortalNachricht(officeManagerEntryId.Value) is IPortalNachrichtDaten portalMessage)
                {
                    if (portalMessage.IsVerarbeitet != isVerarbeitet)
                    {
                        portalMessage.Update(isVerarbeitet);
                    }
                }
            }
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        /// <param name="packages">
        ///     Liste der Packages.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<Struktur> ReadMessages(IBOLibrary boLibrary, IEnumerable<PortalMessagePackageModel> packages)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return null;
            }

            #endregion
            // The whole dictionary is replaced, so entries from earlier type-based reads are no
            // longer seen by Close or SetVerarbeitet.
            _strukturList = new Dictionary<string, List<Struktur>>();

            #region Check Parameters

            if (packages == null)
            {
                return null;
            }

            if (packages.Count() == 0)
            {
                return null;
            }

            #endregion

            using var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung();
            if (aporVerwaltung == null)
            {
                return null;
            }

            var result = new List<Struktur>();
            var typ = string.Empty;
            foreach (var package in packages)
            {
                if (package != null)
                {
                    if (package.OfficeManagerEntryId != null)
                    {
                        if (aporVerwaltung.GetPortalNachricht(package.OfficeManagerEntryId.Value) is IPortalNachrichtDaten portalMessage)
                        {
                            var mapped = MapToStruktur(portalMessage);
                            if (mapped != null)
                            {
                                // Prefixed type names are folded into the short names used by the
                                // type-based reads. Unknown types take the package's own Typ, or
                                // an empty string when that is null.
                                switch (portalMessage.Typ)
                                {
                                    case "PersonalUndZeitenLohnvorerfassung":
                                    case "Lohnvorerfassung":
                                        typ = "Lohnvorerfassung";
                                        break;
                                    case "PersonalUndZeitenSofortmeldung":
                                    case "Sofortmeldung":
                                        typ = "Sofortmeldung";
                                        break;
                                    case "Personalfragebogen":
                                        typ = "Personalfragebogen";
                                        break;
                                    default:
                                        typ = package.Typ ?? string.Empty;
                                        break;
                                }
                                mapped.Typ = typ;

                                result.Add(mapped);
                            }
                        }
                    }
                }
            }
            _strukturList[typ] = result;

            return result;
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <returns>
        ///     Liefert das Portalmessage wenn vorhanden, sonst null.
        /// </returns>
        private PortalMessagePackageModel ReadPackage(uint mandantenNr, Guid? officeManagerEntryId)
        {
            // The type does not take part in the lookup. The message is found by id alone, and the
            // Mandant only supplies the name.
            return ReadPackage(mandantenNr, isKanzlei: false, typ: "Lohnvorerfassung", officeManagerEntryId);
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <returns>
        ///     Liefert das Portalmessage wenn vorhanden, sonst null.
        /// </returns>
        private PortalMessagePackageModel ReadPackage(uint mandantenNr, bool isKanzlei, string typ, Guid? officeManagerEntryId)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                #region RConnect Error Handling

                try
                {
                    LockRConnect();
                    try
                    {
                        return ReadPackage(GetLibrary(), mandantenNr, isKanzlei, typ, officeManagerEntryId);
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="officeManagerEntryId">
        ///     Der systemweit eindeutige Schlüssel des Portalmessages.
        /// </param>
        /// <returns>
        ///     Liefert das Portalmessage wenn vorhanden, sonst null.
        /// </returns>
        private PortalMessagePackageModel ReadPackage(IBOLibrary boLibrary, uint mandantenNr, bool isKanzlei,
            string typ, Guid? officeManagerEntryId)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return null;
            }

            if (!officeManagerEntryId.HasValue)
            {
                return null;
            }

            #endregion

            string mandantenName;
            // The Mandant is resolved first. If it is missing, null is returned even when the
            // message exists. Its short name is read before the Mandant is disposed.
            using (var lfkMandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (lfkMandant == null)
                {
                    return null;
                }

                mandantenName = lfkMandant.GetKurzbezeichnung();
            }

            using (var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung())
            {
                if (aporVerwaltung == null)
                {
                    return null;
                }

                if (aporVerwaltung.GetPortalNachricht(officeManagerEntryId.Value) is IPortalNachrichtDaten portalMessage)
                {
                    return MapToPackage(mandantenName, portalMessage);
                }
            }

            return null;
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<PortalMessagePackageModel> ReadPackages(uint mandantenNr, bool? isVerarbeitet)
        {
            // This follows the same cascade as ReadAllMessages: results are concatenated in type
            // order, and null is returned only when all three reads yield null.
            IEnumerable<PortalMessagePackageModel> resultA;
            IEnumerable<PortalMessagePackageModel> resultB;
            IEnumerable<PortalMessagePackageModel> resultC;

            // Lohnvorerfassungen
            resultA = ReadPackages(mandantenNr, isKanzlei: false, "Lohnvorerfassung", isVerarbeitet);
            if (resultA != null)
            {
                var packages = resultA.ToList();

                // Sofortmeldungen
                resultB = ReadPackages(mandantenNr, isKanzlei: false, "Sofortmeldung", isVerarbeitet);
                if (resultB != null)
                {
                    packages.AddRange(resultB.ToList());
                }

                // Personalfragebögen
                resultC = ReadPackages(mandantenNr, isKanzlei: false, "Personalfragebogen", isVerarbeitet);
                if (resultC != null)
                {
                    packages.AddRange(resultC.ToList());
                }

                return packages;
            }

            // Sofortmeldungen
            resultA = ReadPackages(mandantenNr, isKanzlei: false, "Sofortmeldung", isVerarbeitet);
            if (resultA != null)
            {
                var packages = resultA.ToList();

                // Personalfragebögen
                resultB = ReadPackages(mandantenNr, isKanzlei: false, "Personalfragebogen", isVerarbeitet);
                if (resultB != null)
                {
                    packages.AddRange(resultB.ToList());
                }

                return packages;
            }

            // Personalfragebögen
            return ReadPackages(mandantenNr, isKanzlei: false, "Personalfragebogen", isVerarbeitet);
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<PortalMessagePackageModel> ReadPackages(uint mandantenNr, bool isKanzlei, string typ, bool? isVerarbeitet)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                #region RConnect Error Handling

                try
                {
                    LockRConnect();
                    try
                    {
                        return ReadPackages(GetLibrary(), mandantenNr, isKanzlei, typ, isVerarbeitet);
                    }
                    finally
                    {
                        UnlockRConnect();
                    }
                }
                finally
                {
                    CloseRConnect();
                }

                #endregion
            }
        }

        /// <summary>
        ///     Lesen der IPortalNachrichtDaten entsprechend den Schlüsseln.
        /// </summary>
        /// <param name="boLibrary">
        ///     RConnect-Schnittstelle.
        /// </param>
        /// <param name="mandantenNr">
        ///     Mandantennummer.
        /// </param>
        /// <param name="isKanzlei">
        ///     Kanzlei = TRUE, sonst FALSE.
        /// </param>
        /// <param name="typ">
        ///     Typ der Portalmessages.
        /// </param>
        /// <param name="isVerarbeitet">
        ///     Ist Verarbeitet.
        /// </param>
        /// <returns>
        ///     Liste von deserialisierten Objekten.
        /// </returns>
        private IEnumerable<PortalMessagePackageModel> ReadPackages(IBOLibrary boLibrary, uint mandantenNr,
            bool isKanzlei, string typ, bool? isVerarbeitet)
        {
            #region Check Parameters

            if (boLibrary == null)
            {
                return null;
            }

            #endregion

            string mandantenName;
            // As in ReadPackage, a missing Mandant yields null for the whole type before any
            // message is read.
            using (var lfkMandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                if (lfkMandant == null)
                {
                    return null;
                }

                mandantenName = lfkMandant.GetKurzbezeichnung();
            }

            using (var aporVerwaltung = boLibrary.GetPortalNachrichtenVerwaltung())
            {
                if (aporVerwaltung == null)
                {
                    return null;
                }

                var portalMessageList = isVerarbeitet != null ?
                   aporVerwaltung.GetPortalNachrichten(mandantenNr, isKanzlei, typ, (bool)isVerarbeitet)
                   :
                   aporVerwaltung.GetPortalNachrichten(mandantenNr, isKanzlei, typ);

                if (portalMessageList == null)
                {
                    return null;
                }

                if (portalMessageList.Count == 0)
                {
                    return null;
                }

                var result = new List<PortalMessagePackageModel>();
                foreach (var portalMessage in portalMessageList)
                {
                    if (portalMessage != null)
                    {
                        var mapped = MapToPackage(mandantenName, portalMessage);
                        mapped.Typ = typ;
                        if (mapped != null)
                        {
                            result.Add(mapped);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        ///     Lies die Personal.xml-Datei aus den Struktur.xml-Informationen
        ///     des angegebenen RConnect-Ordners.
        /// </summary>
        /// <param name="path">
        ///     Das fsysMessageDir-Verzeichnis von RConnect plus angeforderten Dateinamen.
        /// </param>
        /// <returns>
        ///     Das deserialisierte Personal.
        /// </returns>
        private Personal ReadPersonal(string path)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            if (!File.Exists(path))
            {
                return null;
            }

            #endregion

            // The file is opened exclusively while it is being deserialized.
            using (var fsRead = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (Personal)_personalSerializer.Deserialize(fsRead);
            }
        }

        /// <summary>
        ///     Lies die GehaltErfassung-Datei aus den Struktur.xml-Informationen
        ///     des angegebenen RConnect-Ordners.
        /// </summary>
        /// <param name="path">
        ///     Das fsysMessageDir-Verzeichnis von RConnect plus angeforderten Dateinamen.
        /// </param>
        /// <returns>
        ///     Die eingelesene GehaltErfassung.
        /// </returns>
        private GehaltErfassung ReadGehaltErfassung(string path)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            if (!File.Exists(path))
            {
                return null;
            }

            #endregion

            return GehaltErfassung.CreateFromCsv(path);
        }

        /// <summary>
        ///     Lies die Struktur-Datei des angegebenen RConnect-Ordners.
        /// </summary>
        /// <param name="path">
        ///     Das fsysMessageDir-Verzeichnis von RConnect.
        /// </param>
        /// <returns>
        ///     Die deserialisierte Struktur oder NULL.
        /// </returns>
        private Struktur ReadStruktur(string path)
        {
            // This takes the first .xml file whose full path contains "struktur" in any case. The
            // order of EnumerateFiles is not defined, so with several matches any one of them may
            // be chosen. It throws if the directory does not exist.
            var strukturPath = Directory.EnumerateFiles(path, "*.xml")
                                   .Where(file => file.ToLower().Contains("struktur"))
                                   .FirstOrDefault();

            #region Check Parameters

            if (string.IsNullOrWhiteSpace(strukturPath))
            {
                return null;
            }
            if (!File.Exists(strukturPath))
            {
                return null;
            }

            #endregion

            // FileShare.None opens the file exclusively, so a concurrent open of the same file
            // fails with an IOException while it is held.
            using (var fsRead = new FileStream(strukturPath, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (Struktur)_strukturSerializer.Deserialize(fsRead);
            }
        }

        /// <summary>
        ///     Serialisiert eine FileStatusList Datei.
        /// </summary>
        /// <param name="path">
        ///     Der Pfad und der Dateinamen zu serialisierenden Datei.
        /// </param>
        /// <param name="statusList">
        ///     Liste der Status, die serialisiert werden soll.
        /// </param>
        private void Save(string path, IEnumerable<FileStatus> statusList)
        {
            #region Check Parameters

            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }
            if (statusList == null)
            {
                return;
            }
            if (statusList.Count() == 0)
            {
                return;
            }

            #endregion

            // FileMode.Create overwrites an existing FileStatus.xml completely. The sequence is
            // copied to a List because the serializer is built for List<FileStatus>.
            using (var fsWrite = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                _fileStatusSerializer.Serialize(fsWrite, statusList.ToList());
            }
        }
        #endregion
    }
}
