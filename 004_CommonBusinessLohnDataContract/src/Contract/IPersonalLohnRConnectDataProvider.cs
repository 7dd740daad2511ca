using System;
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;

namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Personaldaten aus dem Lohn (RConnect) lesen und in den Lohn importieren.
    /// </summary>
    public interface IPersonalLohnRConnectDataProvider
    {
        /// <summary>
        /// Liest den Mitarbeiter mit Personalnummer und laufender Nummer in der Version als <typeparamref name="T"/> (Personal oder ein Teil davon).
        /// </summary>
        T Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, int version, int versionMonat, int versionJahr, bool lazy = false);

        /// <summary>
        /// Liest den Mitarbeiter mit der NetworkMemberId des Portals in der Version als <typeparamref name="T"/>.
        /// </summary>
        T Find<T>(uint mandantenNr, string networkMemberId, int version, int versionMonat, int versionJahr, bool lazy = false);

        /// <summary>
        /// Liest alle Mitarbeiter des Monats; ohne Version im Monat die Version ohne Monat und Jahr.
        /// </summary>
        IEnumerable<T> FindAll<T>(uint mandantenNr, int version, int versionMonat, int versionJahr, bool showProgress, bool lazy = false);

        PersonalInfoModel FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr);

        IEnumerable<PersonalInfoModel> FindPersonalInfos(uint mandantenNr);

        /// <summary>
        /// Die beim Lesen gefundenen Paare (Hauptbetriebsnummer, Krankenkasse).
        /// </summary>
        List<Tuple<string, string>> GetAktiveKrankenkassen();

        /// <summary>
        /// Importiert die Sätze in den Lohn; liefert deren Anzahl.
        /// </summary>
        int Import(uint mandantenNr, IEnumerable<Import> imports);
    }
}
