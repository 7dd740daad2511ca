/*
 * Handles portal messages. Open yields Struktur entries for a mandant or for given packages. The
 * Find methods read packages, Personal, GehaltErfassung and file status data from a directory, and
 * Create writes a status list. Close acts on the messages that were opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;

namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Nachrichten aus dem Lohnportal (RConnect) öffnen, lesen und schließen.
    /// </summary>
    public interface IPortalMessageRConnectDataProvider
    {
        /// <summary>
        /// Speichert die geöffneten Nachrichten zurück, setzt ihr Verarbeitet-Kennzeichen und löscht ihre Ordner.
        /// </summary>
        void Close();

        void Create(string directoryPath, IEnumerable<FileStatus> statusList);

        IEnumerable<FileStatus> FindFileStatusList(string directoryPath);

        /// <summary>
        /// officeManagerEntryId is nullable, and FindPackages takes isVerarbeitet with null as its
        /// default.
        /// </summary>
        PortalMessagePackageModel FindPackage(uint mandantenNr, Guid? officeManagerEntryId);

        IEnumerable<PortalMessagePackageModel> FindPackages(uint mandantenNr, bool? isVerarbeitet = null);

        Personal FindPersonal(string directoryPath, string fileName);

        Personal FindNeuenMitarbeiter(string directoryPath, string networkmemberId);

        DataTable FindSofortmeldeInfos(string path, Personal pers);

        GehaltErfassung FindGehaltErfassung(string directoryPath, string fileName);

        string GetPath(string directoryPath, string fileName);

        /// <summary>
        /// One overload opens by mandantenNr, the other opens packages already found, for example
        /// through FindPackages.
        /// </summary>
        IEnumerable<Struktur> Open(uint mandantenNr);

        IEnumerable<Struktur> Open(IEnumerable<PortalMessagePackageModel> packages);
    }
}
