/*
 * Simulates the portal message data provider on the local file system, with the remote data
 * replaced by fixed ids and copied folders. The Open overloads first call Close, then copy a
 * source folder into the temp directory: one folder per selected entry id, or a single folder.
 * Each copy's Struktur XML is read and tagged with its folder and id, and the list is kept for
 * later calls. Create writes a FileStatus.xml into such a folder and updates a static processed
 * flag, which FindPackages reports on every generated package. Close reads that flag back from
 * each folder's status file, deletes the copies and clears the list.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Common.Business.Lohn.Data.Provider.RConnect
{
    #region class PortalMessageRConnectDataProviderTest

    /// <summary>
    /// PortalMessageRConnectDataProviderTest
    /// </summary>
    internal class PortalMessageRConnectDataProviderTest : RConnectDataProvider, IPortalMessageRConnectDataProvider, IDisposable
    {
        #region public constructors

        #region PortalMessageRConnectDataProviderTest

        /// <summary>
        /// PortalMessageRConnectDataProviderTest
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="detectConnectionType"></param>
        internal PortalMessageRConnectDataProviderTest(string user, string password, bool detectConnectionType)
            : base(user, password, detectConnectionType)
        {
            // Ten fixed entry ids, followed by a null entry. FindPackages turns each entry,
            // including the null one, into a package. The filter in ReadMessages only ever matches
            // the non-null ids.
            _officeManagerEntryIds.Add(new Guid("0872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("1872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("2872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("3872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("4872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("5872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("6872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("7872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("8872DC27-4F99-4C82-9886-F92662A1DFD9"));
            _officeManagerEntryIds.Add(new Guid("9872DC27-4F99-4C82-9886-F92662A1DFD9"));
            // The null entry becomes a package with the description "Keine Id!". Open(packages)
            // skips it when filtering.
            _officeManagerEntryIds.Add(null);
        }

        #endregion

        #endregion public constructors

        #region public methods

        #region Close    

        /// <summary>
        /// Gibt die Daten wieder frei
        /// </summary>
        public void Close()
        {
            // Nothing has been opened, or Close has already run, so there are no copied folders to
            // inspect or delete.
            if (_strukturList == null)
                return;

            int index = 0;
            foreach (var item in _strukturList)
            {
                // The status file has to be read before the folder is deleted below. If the order
                // were swapped, the processed state would be lost.
                var statusList = FindFileStatusList(item.DirectoryPath);

                if (statusList != null)
                {
                    // Each folder that has a status file overwrites the static flag in turn, so
                    // the folder read last decides the final value. Folders without a status file
                    // leave the flag unchanged.
                    bool isVerarbeitet = IsCompleted(statusList);

                    if (_IsVerarbeitet != isVerarbeitet)
                    {
                        _IsVerarbeitet = isVerarbeitet;
                    }
                }

                // Removes the temp copy made by ReadMessages, including any FileStatus.xml that
                // Create wrote into it.
                if (Directory.Exists(item.DirectoryPath))
                {
                    Directory.Delete(item.DirectoryPath, true);
                }

                index++;
            }

            // Resetting the list makes a second Close a no-op. SetVerarbeitet(string, bool) then
            // finds nothing until Open runs again.
            _strukturList = null;
        }

        #endregion

        #region Create    

        /// <summary>
        /// Create
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="statusList"></param>
        public void Create(string directoryPath, IEnumerable<FileStatus> statusList)
        {
            // Invalid or empty input returns before anything is written, so no status file is
            // created and the flag keeps its value.
            if (string.IsNullOrWhiteSpace(directoryPath))
                return;

            if (statusList == null)
                return;

            if (statusList.Count() == 0)
                return;

            // Writes or overwrites FileStatus.xml inside the given folder, which
            // FindFileStatusList and Close read back later.
            Save(BuildPath(directoryPath, FileStatusFileName), statusList);

            bool isVerarbeitet = IsCompleted(statusList);

            // The flag only changes if directoryPath matches the folder of a Struktur from the
            // last Open, compared without regard to case.
            SetVerarbeitet(directoryPath, isVerarbeitet);
        }

        #endregion

        #region FindFileStatusList    

        /// <summary>
        /// FindFileStatusList
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        public IEnumerable<FileStatus> FindFileStatusList(string directoryPath)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
                return null;
          
            // Returns null when the folder has no FileStatus.xml, so callers must tell "no status
            // yet" apart from a list.
            return ReadFileStatusList(BuildPath(directoryPath, FileStatusFileName));
        }

        #endregion

        #region FindPackage

        /// <summary>
        /// Builds the full generated list and returns its first element, which carries the first
        /// fixed id from the constructor.
        /// </summary>
        public PortalMessagePackageModel FindPackage(uint mandantenNr, Guid? officeManagerEntryId)
        {
            return FindPackages(1, false).ElementAt(0);
        }

        #endregion

        #region FindPackages

        /// <summary>
        /// Produces one package per entry in _officeManagerEntryIds, which is eleven as
        /// constructed. All of them report the current value of the static processed flag.
        /// </summary>
        public IEnumerable<PortalMessagePackageModel> FindPackages(uint mandantenNr, bool? isVerarbeitet = null)
        {
            var packages = new List<PortalMessagePackageModel>();

            // A fresh Random per call means timestamps differ between calls, so callers cannot
            // rely on a stable order by date.
            var random = new Random();

            for (int index = 0; index < _officeManagerEntryIds.Count; index++)
            {
                var package = new PortalMessagePackageModel();
                package.MandantenNr = 1;
                package.MandantenName = "Test";
                package.OfficeManagerEntryId = _officeManagerEntryIds.ElementAt(index);

                // Random.Next excludes its upper bound, so every generated part stays in a valid
                // range. For example, a day below 28 exists in every month, and an hour below 23
                // is valid.
                int year = random.Next(1970, 2015);
                int month = random.Next(1, 12);
                int day = random.Next(1, 28);
                int hour = random.Next(1, 23);
                int minute = random.Next(1, 59);
                int second = random.Next(1, 59);

                package.ReceiveTimestamp = new DateTime(year, month, day, hour, minute, second);

                // A package without an id gets a fixed description. The others are numbered from
                // their position, so the id at index 2 gives "Monatsabschluss 3.2015".
                if (package.OfficeManagerEntryId.HasValue == false)
                {
                    package.Description = $"Keine Id!";
                }
                else
                {
                    package.Description = string.Format("Monatsabschluss {0}.2015", index + 1);
                }

                package.IsVerarbeitet = _IsVerarbeitet;

                // The text mirrors the shared flag: "erledigt" when it is true, "offen" when it is
                // false.
                if (package.IsVerarbeitet)
                {
                    package.IsVerarbeitetText = "erledigt";
                }
                else
                {
                    package.IsVerarbeitetText = "offen";
                }

                packages.Add(package);
            }

            return packages;
        }

        #endregion

        #region FindPersonal    

        /// <summary>
        /// FindPersonal
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="fileName"></param>

        /// <returns></returns>
        public Personal FindPersonal(string directoryPath, string fileName)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
                return null;

            if (string.IsNullOrWhiteSpace(fileName))
                return null;

            // Returns null when the file does not exist in the folder. Otherwise the file is
            // deserialized as a Personal document.
            return ReadPersonal(BuildPath(directoryPath, fileName));
        }

        /// <summary>
        /// Sucht nach einem Mitarbeiter mit der NetworkmemberID als ID
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="networkmemberId"></param>
        /// <returns></returns>
        public Personal FindNeuenMitarbeiter(string directoryPath, string networkmemberId)
        {
            // Scans the new-employee files listed in the folder's Struktur and returns the first
            // Personal whose first employee of the first client has the given id. It returns null
            // when nothing matches or no Struktur file is found.
            Personal result = null;
            Struktur struktur = this.ReadStruktur(directoryPath);

            if (struktur != null)
                if (struktur.Personalstamm != null)
                    if (struktur.Personalstamm.NeueMitarbeiter.Length > 0)
                        foreach (DateiCType datei in struktur.Personalstamm.NeueMitarbeiter)
                        {
                            // File names in the Struktur are relative to the folder recorded on
                            // the Struktur object. Entries whose file is missing are skipped.
                            string path = Path.Combine(struktur.DirectoryPath, datei.Datei.Value);
                            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                            {
                                using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                                if (fileStream != null)
                                {
                                    var serializer = new XmlSerializer(typeof(Common.Business.Lohn.Data.Contract.Personal));
                                    Common.Business.Lohn.Data.Contract.Personal personal = (Common.Business.Lohn.Data.Contract.Personal)serializer.Deserialize(fileStream);
                                    fileStream.Close();
                                    // Only the first Mandant and its first Arbeitnehmer are
                                    // compared. Other employees in the same file are never
                                    // matched.
                                    if (personal.Kunde.Mandant[0].Arbeitnehmer[0].Id == networkmemberId)
                                    {
                                        result = personal;
                                        break;
                                    }
                                }
                            }
                        }
            return result;
        }

        #endregion

        #region FindGehaltErfassung

        /// <summary>
        /// FindGehaltErfassung
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="fileName"></param>

        /// <returns></returns>
        public GehaltErfassung FindGehaltErfassung(string directoryPath, string fileName)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
                return null;

            if (string.IsNullOrWhiteSpace(fileName))
                return null;

            // The salary entry is read from a CSV file, not XML. A missing file gives null.
            return ReadGehaltErfassung(BuildPath(directoryPath, fileName));
        }

        /// <summary>
        /// Delegates to a new regular provider created with empty credentials and no
        /// connection-type detection, so this method does not use the test data.
        /// </summary>
        public System.Data.DataTable FindSofortmeldeInfos(string path, Personal pers) => new PortalMessageRConnectDataProvider(string.Empty, string.Empty, false).FindSofortmeldeInfos(path, pers);

        #endregion

        #region GetPath

        /// <summary>
        /// GetPath
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="fileName"></param>

        /// <returns></returns>
        public string GetPath(string directoryPath, string fileName)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
                return null;

            if (string.IsNullOrWhiteSpace(fileName))
                return null;

            // Just combines folder and file name. Unlike the Find methods, it does not check that
            // the file exists.
            return BuildPath(directoryPath, fileName);
        }

        #endregion

        #region Open    

        /// <summary>
        /// Open
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Struktur> Open(uint mandantenNr)
        {
            // Close runs first so the copies from a previous Open are deleted before new ones are
            // made.
            Close();

            return ReadMessages(TestDirMain);
        }

        #endregion

        #region Open    

        /// <summary>
        /// Open
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Struktur> Open(IEnumerable<PortalMessagePackageModel> packages)
        {
            // Close runs even when the package list turns out to be null or empty, so those calls
            // still discard the previous copies.
            Close();

            if (packages == null)
                return null;

            if (packages.Count() == 0)
                return null;

            // Only packages whose id matches one of the fixed constructor ids get a folder.
            // Unknown ids and null ids are ignored.
            return ReadMessages(TestDir, packages);
        }

        #endregion

        #endregion public methods

        #region private methods

        #region BuildPath    

        /// <summary>
        /// BuildPath
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private string BuildPath(string directoryPath, string path)
        {
            // Thin wrapper around Path.Combine. A rooted second argument replaces the folder, as
            // Path.Combine does.
            return Path.Combine(directoryPath, path);
        }

        #endregion

        #region DirectoryCopy    

        /// <summary>
        /// DirectoryCopy
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        private void DirectoryCopy(
            string sourceDirName,
            string destDirName,
            bool copySubDirs)
        {
            // Copies the files of one folder. Subfolders are copied recursively only when
            // copySubDirs is set, and every caller here passes false.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                // Creates the target folder, including any missing parent folders.
                Directory.CreateDirectory(destDirName);
            }

            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();

            // CopyTo does not overwrite, so it throws if the target file already exists. The
            // callers delete the target folder beforehand to avoid that.
            foreach (FileInfo file in files)
            {
                // Create the path to the new copy of the file.
                string temppath = Path.Combine(destDirName, file.Name);

                // Copy the file.
                file.CopyTo(temppath, false);
            }

            // If copySubDirs is true, copy the subdirectories.
            if (copySubDirs)
            {

                // The subfolder list was read before the target was created, so copying into a
                // nested target does not loop back into itself.
                foreach (DirectoryInfo subdir in dirs)
                {
                    // Create the subdirectory.
                    string temppath = Path.Combine(destDirName, subdir.Name);

                    // Copy the subdirectories.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        #endregion

        #region FilterPortalNachrichtDatenByOfficeManagerEntryIds

        /// <summary>
        /// FilterPortalNachrichtDatenByOfficeManagerEntryIds
        /// </summary>
        /// <param name="portalNachrichtenDaten"></param>
        /// <param name="officeManagerEntryIds"></param>
        /// <returns></returns>
        private List<Guid?> FilterPortalNachrichtDatenByOfficeManagerEntryIds(List<Guid?> portalNachrichtenDaten, IEnumerable<Guid?> officeManagerEntryIds)
        {
            // Returns the known ids that are also requested, in the order of the requests. A null
            // or empty request list returns the full known list, including its null entry.
            if (portalNachrichtenDaten == null)
                return null;

            if (officeManagerEntryIds == null)
                return portalNachrichtenDaten;

            if (officeManagerEntryIds.Count() == 0)
                return portalNachrichtenDaten;

            var filteredEntryIds = new List<Guid?>();

            foreach (var officeManagerEntryId in officeManagerEntryIds)
            {
                // Null requests are skipped. A package without an id therefore never selects the
                // null entry from the known list.
                if (officeManagerEntryId.HasValue == false)
                    continue;

                // SingleOrDefault would throw if the known list held the same id twice. The
                // constructor adds ten distinct ids.
                var entryId = portalNachrichtenDaten
                    .Where(p => p.HasValue && p.Value.Equals(officeManagerEntryId.Value))
                    .SingleOrDefault();

                if (entryId.HasValue)
                {
                    filteredEntryIds.Add(entryId);
                }
            }

            // A requested id listed twice appears twice here. ReadMessages would then copy the
            // same folder twice, deleting the first copy before the second.
            return filteredEntryIds;
        }

        #endregion

        #region IsCompleted

        /// <summary>
        /// IsCompleted
        /// </summary>
        /// <param name="statusList"></param>
        /// <returns></returns>
        private bool IsCompleted(IEnumerable<FileStatus> statusList)
        {
            if (statusList == null)
                return false;

            if (statusList.Count() == 0)
                return false;

            // Null entries are ignored on both sides. For [Complete, null, Pending], the total is
            // 2 and the completed count is 1, giving false. For [Complete, null], both are 1,
            // giving true.
            int totalStatusCount = statusList.Where(p => p != null).Count();
            int completedStatusCount = statusList.Where(p => p != null && p.Status == FileProcessStatus.Complete).Count();

            // A list made only of null entries gives 0 == 0 and counts as completed. An empty or
            // null list returns false earlier.
            return totalStatusCount == completedStatusCount;
        }

        #endregion

        #region ReadFileStatusList

        /// <summary>
        /// ReadFileStatusList
        /// </summary>
        /// <param name="path"></param>

        /// <returns></returns>
        private IEnumerable<FileStatus> ReadFileStatusList(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return null;

            if (File.Exists(path) == false)
                return null;

            // The file is opened with FileShare.None, so it is read without any other process
            // writing to it at the same time.
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (List<FileStatus>)_fileStatusSerializer.Deserialize(fileStream);
            }
        }

        #endregion

        #region ReadMessages    

        /// <summary>
        /// ReadMessages
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private IEnumerable<Struktur> ReadMessages(string dir)
        {
            var strukturList = new List<Struktur>();
            // The list is cleared first, so if copying throws, Close will not touch stale folders.
            _strukturList = null;

            // A one-element array, so the loop runs once and creates only the folder Paket_0 in
            // the temp directory.
            var list = new[] { 1 };

            for (int index = 0; index < list.Length; index++)
            {
                // The folder name comes from the loop index, so every call reuses Paket_0 and
                // deletes it before copying.
                string basePath = BuildPath(BaseDirectoryPath, "Paket_" + index);

                if (Directory.Exists(basePath))
                {
                    Directory.Delete(basePath, true);
                }

                DirectoryCopy(dir, basePath, false);

                var struktur = ReadStruktur(basePath);

                if (struktur != null)
                {
                    struktur.DirectoryPath = basePath;
                    // A new random id is assigned, so it never matches the fixed ids that
                    // FindPackages hands out.
                    struktur.OfficeManagerEntryId = Guid.NewGuid();
                    strukturList.Add(struktur);
                }
            }

            // Stored so that Close and SetVerarbeitet can find the copied folders later.
            _strukturList = strukturList;

            return strukturList;
        }

        #endregion

        #region ReadMessages    

        /// <summary>
        /// ReadMessages
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="packages"></param>
        /// <returns></returns>
        private IEnumerable<Struktur> ReadMessages(string dir, IEnumerable<PortalMessagePackageModel> packages)
        {
            var strukturList = new List<Struktur>();
            // The list is cleared until the copies exist, so Close never sees folders from an
            // earlier call.
            _strukturList = null;

            var officeManagerEntryIds = _officeManagerEntryIds;

            // The ids of the requested packages select which fixed ids get a folder. For example,
            // requesting all eleven generated packages yields ten folders, because the null entry
            // is skipped.
            var filteredPortalNachrichtDaten = FilterPortalNachrichtDatenByOfficeManagerEntryIds(_officeManagerEntryIds, packages.Select(p => p.OfficeManagerEntryId));

            // No matching ids gives null rather than an empty list, the same as when no packages
            // are passed in.
            if (filteredPortalNachrichtDaten == null)
                return null;

            if (filteredPortalNachrichtDaten.Count() == 0)
                return null;

            // The loop works on a copy of the filtered ids, so the constructor's id list is never
            // changed here.
            officeManagerEntryIds = filteredPortalNachrichtDaten.ToList();

            for (int index = 0; index < officeManagerEntryIds.Count; index++)
            {
                // Each folder is named after its id, so repeated Opens with the same packages
                // overwrite the same temp folders.
                string basePath = BuildPath(BaseDirectoryPath, officeManagerEntryIds.ElementAt(index).ToString());

                if (Directory.Exists(basePath))
                {
                    Directory.Delete(basePath, true);
                }

                DirectoryCopy(dir, basePath, false);

                var struktur = ReadStruktur(basePath);

                if (struktur != null)
                {
                    struktur.DirectoryPath = basePath;
                    struktur.OfficeManagerEntryId = officeManagerEntryIds.ElementAt(index);
                    strukturList.Add(struktur);
                }

                // The shared list is updated after every folder. If a later copy throws, Close can
                // still delete the folders already created.
                _strukturList = strukturList;
            }

            return strukturList;
        }

        #endregion

        #region ReadPersonal    

        /// <summary>
        /// ReadPersonal
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Personal ReadPersonal(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return null;

            if (File.Exists(path) == false)
                return null;

            // Same pattern as the status file: exclusive read, with null returned for a blank path
            // or a missing file.
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (Common.Business.Lohn.Data.Contract.Personal)_personalSerializer.Deserialize(fileStream);
            }
        }

        #endregion

        #region ReadGehaltErfassung    

        /// <summary>
        /// ReadGehaltErfassung
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private GehaltErfassung ReadGehaltErfassung(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return null;

            if (File.Exists(path) == false)
                return null;

            // The file must exist before the CSV reader is called. Otherwise null is returned.
            return GehaltErfassung.CreateFromCsv(path);
        }

        #endregion

        #region ReadStruktur    

        /// <summary>
        /// ReadStruktur
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private Struktur ReadStruktur(string path)
        {
            // Picks the first XML file whose name contains "struktur", compared in lower case. If
            // the folder has no such file, null is returned.
            var fileName = Directory
                .EnumerateFiles(path, "*.xml")
                .Where(file => file.ToLower().Contains("struktur"))
                .FirstOrDefault();

            if (string.IsNullOrWhiteSpace(fileName))
                return null;

            if (File.Exists(fileName) == false)
                return null;

            using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                return (Struktur)_strukturSerializer.Deserialize(fileStream);
            }
        }

        #endregion

        #region Save    

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="path"></param>
        /// <param name="statusList"></param>
        private void Save(string path, IEnumerable<FileStatus> statusList)
        {
            if (string.IsNullOrWhiteSpace(path))
                return;

            if (statusList == null)
                return;

            if (statusList.Count() == 0)
                return;

            // FileMode.Create truncates an existing file, so each Create call replaces the earlier
            // status list completely.
            using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                _fileStatusSerializer.Serialize(fileStream, statusList.ToList());
            }
        }

        #endregion

        #region SetVerarbeitet

        /// <summary>
        /// SetVerarbeitet
        /// </summary>
        /// <param name="directoryPath"></param>
        /// <param name="isVerarbeitet"></param>
        private void SetVerarbeitet(string directoryPath, bool isVerarbeitet)
        {
            if (string.IsNullOrWhiteSpace(directoryPath))
                return;

            if (_strukturList == null)
                return;

            if (_strukturList.Count == 0)
                return;

            // The folder is matched without regard to case. Two Strukturs with the same folder
            // would make SingleOrDefault throw.
            var strutur = _strukturList
                .Where(p => p != null && string.IsNullOrWhiteSpace(p.DirectoryPath) == false && p.DirectoryPath.Equals(directoryPath, StringComparison.OrdinalIgnoreCase))
                .SingleOrDefault();

            if (strutur == null)
                return;

            // Passes on the Struktur's id. The overload below sets the shared flag regardless of
            // that id.
            SetVerarbeitet(strutur.OfficeManagerEntryId, isVerarbeitet);
        }

        #endregion

        #region SetVerarbeitet

        /// <summary>
        /// SetVerarbeitet
        /// </summary>
        /// <param name="officeManagerEntryId"></param>
        /// <param name="isVerarbeitet"></param>
        private void SetVerarbeitet(Guid? officeManagerEntryId, bool isVerarbeitet)
        {
            // The flag is static, so every instance and every package reported by FindPackages
            // sees this change.
            if (_IsVerarbeitet != isVerarbeitet)
            {
                _IsVerarbeitet = isVerarbeitet;
            }
        }

        #endregion

        #endregion private methods

        #region private fields

        /// <summary>
        /// All copied folders are created directly under the user's temp folder.
        /// </summary>
        static readonly string BaseDirectoryPath = Path.GetTempPath();

        private const bool IsKanzlei = false;

        private const string FileStatusFileName = "FileStatus.xml";
        /// <summary>
        /// TestDir is the source folder copied once per selected package by Open(packages).
        /// TestDirMain is the source copied by Open(mandantenNr).
        /// </summary>
        private const string TestDir = @"S:\Dorrinex\SDNLohnVorerfassung\Docs\PersonalXmls_TEST_1\";
        private const string TestDirMain = @"S:\Dorrinex\SDNLohnVorerfassung\Docs\PersonalXmls\";

        private XmlSerializer _fileStatusSerializer = new XmlSerializer(typeof(List<FileStatus>));
        private static object _LockObject = new object();
        /// <summary>
        /// Filled in the constructor and read by FindPackages and by the id filter in ReadMessages.
        /// </summary>
        private List<Guid?> _officeManagerEntryIds = new List<Guid?>();
        private XmlSerializer _personalSerializer = new XmlSerializer(typeof(Common.Business.Lohn.Data.Contract.Personal));
        private XmlSerializer _strukturSerializer = new XmlSerializer(typeof(Struktur));
        private List<Struktur> _strukturList;

        /// <summary>
        /// Static, so the processed state is shared by all instances of this class for the lifetime
        /// of the process.
        /// </summary>
        private static bool _IsVerarbeitet = false;

        #endregion private fields
    }

    #endregion
}
