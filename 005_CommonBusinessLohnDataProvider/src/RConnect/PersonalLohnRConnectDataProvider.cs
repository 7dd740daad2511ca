/*
 * Reads payroll personnel data through an RConnect business-object library and writes imported
 * personnel data back into it. Each public lookup or import fills in fixed non-Kanzlei and year-0
 * arguments, then calls a private wrapper. The wrapper holds a static lock, opens the RConnect
 * connection, locks it and calls a worker. The worker walks from Mandant to payroll project to
 * employee, and the wrapper then unlocks and closes in finally blocks. The lookup workers return
 * null or default(T) when any link in that chain is missing, while the import worker throws
 * instead. Each successful mapping also records the employee's Hauptbetriebsnummer and
 * Krankenkasse pair in a list that GetAktiveKrankenkassen hands out.
 */
using Addison.Framework.Base;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;
using Common.Business.Lohn.Mapper.Factory;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Common.Business.Lohn.Data.Provider.RConnect
{
    /// <summary>
    /// Payroll-specific RConnect provider; connection handling (CreateRConnect, GetLibrary,
    /// LockRConnect, UnlockRConnect, CloseRConnect) comes from the RConnectDataProvider base.
    /// </summary>
    internal class PersonalLohnRConnectDataProvider : RConnectDataProvider, IPersonalLohnRConnectDataProvider
    {
        #region Constant

        /// <summary>
        /// Passed as isKanzlei to every GetMandant call, so Mandanten are always looked up in the
        /// non-Kanzlei form.
        /// </summary>
        private const bool IsKanzlei = false;
        /// <summary>
        /// Passed as the year to every GetProject call for PT_LOHN; no public method lets a caller
        /// choose another year.
        /// </summary>
        private const int Veranlagungsjahr = 0;

        #endregion

        #region Static

        /// <summary>
        /// Static, so every instance of this provider in the process shares one lock and their
        /// RConnect sessions run one after another rather than overlapping.
        /// </summary>
        private static object _LockObject = new object();

        #endregion

        #region Member

        /// <summary>
        /// Handed unchanged to MapperFactory for every mapping; the constructor guarantees it is
        /// not null.
        /// </summary>
        private IPersonalXsdDataProvider _personalXsdDataProvider;
        /// <summary>
        /// Built once per instance and reused by Import to turn List&lt;Import&gt; into XML.
        /// </summary>
        private XmlSerializer _importSerializer = new XmlSerializer(typeof(List<Import>));
        /// <summary>
        /// Each entry is a (Hauptbetriebsnummer, Krankenkasse) pair gathered in Map; entries are
        /// only added, never removed, so the list grows over the instance's lifetime and holds no
        /// duplicate pairs.
        /// </summary>
        private List<Tuple<string, string>> _aktiveKrankenkassen = new List<Tuple<string, string>>();

        #endregion

        /// <summary>
        /// Credentials and detectConnectionType go to the base class; the XSD provider is required
        /// because every mapper receives it.
        /// </summary>
        internal PersonalLohnRConnectDataProvider(string user, string password, bool detectConnectionType, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(user, password, detectConnectionType)
        {
            if (personalXsdDataProvider == null)
            {
                throw new ArgumentNullException("personalXsdDataProvider");
            }

            _personalXsdDataProvider = personalXsdDataProvider;
        }

        /// <summary>
        /// Looks up one employee by Personalnummer plus laufende Nummer and maps the requested
        /// version into T; returns default(T) when anything along the way is missing.
        /// </summary>
        public T Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, int version, int versionMonat, int versionJahr, bool lazy = false)
        {
            return Find<T>(mandantenNr, personalNr, personalLfdNr, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, lazy);
        }

        /// <summary>
        /// Same as the number-based Find but identifies the employee by network member id.
        /// </summary>
        public T Find<T>(uint mandantenNr, string networkMemberId, int version, int versionMonat, int versionJahr, bool lazy = false)
        {
            return Find<T>(mandantenNr, networkMemberId, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, lazy);

        }

        /// <summary>
        /// Maps every employee returned for the month given by versionMonat and versionJahr;
        /// returns null when the Mandant or project chain is missing.
        /// </summary>
        public IEnumerable<T> FindAll<T>(uint mandantenNr, int version, int versionMonat, int versionJahr, bool showProgress, bool lazy = false)
        {
            return FindAll<T>(mandantenNr, IsKanzlei, Veranlagungsjahr, version, versionMonat, versionJahr, showProgress, lazy);
        }

        /// <summary>
        /// Returns a light summary of one employee, or null if it cannot be found or its Nummer
        /// cannot be converted to int.
        /// </summary>
        public PersonalInfoModel FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr)
        {
            return FindPersonalInfo(mandantenNr, personalNr, personalLfdNr, IsKanzlei, Veranlagungsjahr);
        }

        /// <summary>
        /// Returns summaries of all employees in the Mandant's payroll project, leaving out those
        /// whose Nummer cannot be converted.
        /// </summary>
        public IEnumerable<PersonalInfoModel> FindPersonalInfos(uint mandantenNr)
        {
            return FindPersonalInfos(mandantenNr, IsKanzlei, Veranlagungsjahr);
        }

        /// <summary>
        /// Returns the live instance list, not a copy, so it shows only pairs seen by Map calls so
        /// far and stays empty until a Find or FindAll has mapped someone.
        /// </summary>
        public List<Tuple<string,string>> GetAktiveKrankenkassen()
        {
            return _aktiveKrankenkassen;
        }

        /// <summary>
        /// Validates the import records, serializes them to an XDocument and hands that to the
        /// locked import path; unlike the lookups, failures surface as exceptions.
        /// </summary>
        public int Import(uint mandantenNr, IEnumerable<Import> imports)
        {
            if (imports == null)
            {
                throw new ArgumentNullException("imports");
            }

            // Count() and later ToList() both enumerate imports, so a lazily produced sequence is
            // iterated twice.
            if (imports.Count() == 0)
            {
                throw new ArgumentException("imports");
            }            

            var importDocument = new XDocument();

            // The using block disposes the writer, which completes the XDocument before it is
            // passed on.
            using (var writer = importDocument.CreateWriter())
            {
                _importSerializer.Serialize(writer, imports.ToList());
            }

            return Import(mandantenNr, importDocument, IsKanzlei, Veranlagungsjahr);
        }

        /// <summary>
        /// Navigation worker for the number-based lookup; expects the caller to hold the connection
        /// lock and returns default(T) at the first missing or unsuitable link.
        /// </summary>
        private T Find<T>(IBOLibrary boLibrary, uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            //Basis Objekt nicht initalisiert
            if (boLibrary == null)
            {
                return default(T);
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    return default(T);
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        return default(T);
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        return default(T);
                    }

                    // The project must implement ILohnProjekt to offer personnel access; anything
                    // else yields default(T).
                    ILohnProjekt lohnProject = project as ILohnProjekt;

                    //Projekt ist kein Lohn-Projekt
                    if (lohnProject == null)
                    {
                        return default(T);
                    }

                    //Person
                    var person = lohnProject.GetPersonalByNummer(personalNr, personalLfdNr);

                    //Person nicht verfügbar
                    if (person == null)
                    {
                        return default(T);
                    }

                    // Map can also return default(T), for instance when the requested version does
                    // not exist.
                    return Map<T>(mandant, person, version, versionMonat, versionJahr, lazy);
                }
            }
        }

        /// <summary>
        /// Identical chain to the number-based worker, differing only in locating the person by
        /// GetPersonalByNetworkmemberId.
        /// </summary>
        private T Find<T>(IBOLibrary boLibrary, uint mandantenNr, string networkMemberId, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            //Basis Objekt nicht initalisiert
            if (boLibrary == null)
            {
                return default(T);
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    return default(T);
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        return default(T);
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        return default(T);
                    }

                    ILohnProjekt lohnProject = project as ILohnProjekt;
      
                    //Projekt ist kein Lohn-Projekt
                    if (lohnProject == null)
                    {
                        return default(T);
                    }

                    //Person
                    var person = lohnProject.GetPersonalByNetworkmemberId(networkMemberId);

                    //Person nicht verfügbar
                    if (person == null)
                    {
                        return default(T);
                    }

                    return Map<T>(mandant, person, version, versionMonat, versionJahr, lazy);
                }
            }
        }

        /// <summary>
        /// Fixed order: static lock, CreateRConnect, library check, LockRConnect, worker,
        /// UnlockRConnect, CloseRConnect. The early return for a null library sits before the outer
        /// try, so CloseRConnect is not reached on that path.
        /// </summary>
        private T Find<T>(uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return default(T);
                }

                try
                {
                    // The inner finally releases the RConnect lock before the outer finally closes
                    // the connection, on normal return and on exceptions alike.
                    LockRConnect();

                    try
                    {
                        return Find<T>(GetLibrary(), mandantenNr, personalNr, personalLfdNr, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, lazy);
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
            }
        }

        /// <summary>
        /// Same lock and connect sequence as the number-based wrapper, forwarding to the
        /// network-member-id worker.
        /// </summary>
        private T Find<T>(uint mandantenNr, string networkMemberId, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool lazy)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return default(T);
                }

                try
                {
                    LockRConnect();

                    try
                    {
                        return Find<T>(GetLibrary(), mandantenNr, networkMemberId, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, lazy);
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
            }
        }

        /// <summary>
        /// Fetches all employees valid at the first day of the requested month and maps each into
        /// T, with a fallback to version 0 when the requested version does not map.
        /// </summary>
        private IEnumerable<T> FindAll<T>(IBOLibrary boLibrary, uint mandantenNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool showProgress, bool lazy)
        {
            //Basis Objekt nicht initalisiert
            if (boLibrary == null)
            {
                return null;
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    return null;
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        return null;
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    ILohnProjekt lohnProject = project as ILohnProjekt;

                    //Projekt ist kein Lohn-Projekt
                    if (lohnProject == null)
                    {
                        return null;
                    }

                    // versionMonat must be 1 to 12 and versionJahr a valid year, or DateTime
                    // throws; versionMonat 3 gives the first day of month 3 of versionJahr.
                    // Calling FindAll with month and year 0 therefore throws here.
                    var date = new DateTime(versionJahr, versionMonat, 1);

                    //Person
                    var personen = lohnProject.GetPersonalOneClick(date);

                    //Person nicht verfügbar
                    if (personen == null)
                    {
                        return null;
                    }

                    ProgressEventArgs progressEventArgs = null;

                    // Progress is only reported when requested; the per-person notifications carry
                    // the employee count as the maximum.
                    if (showProgress)
                    {
                        progressEventArgs = new ProgressEventArgs(string.Empty, string.Empty, "Personaldaten werden gelesen", 0, personen.Count);
                    }

                    var items = new List<T>();

                    // For each person the requested version is mapped first; if that yields null,
                    // Map is retried with version, month and year all 0. Persons for whom both
                    // attempts fail are left out, so the result may be shorter than personen.
                    foreach (var person in personen)
                    {
                        //Einstellung für gewünschten Datensatz
                        var item = Map<T>(mandant, person, version, versionMonat, versionJahr, lazy);

                        //Gewünschte Datensatz gefunden
                        if (item != null)
                        {
                            items.Add(item);
                        }
                        else
                        {
                            //Einstellung ohne Monat und Jahr
                            item = Map<T>(mandant, person, 0, 0, 0, lazy);

                            if (item != null)
                            {
                                items.Add(item);
                            }
                        }

                        // One progress event is raised per person processed, whether or not a
                        // mapping was added.
                        if (progressEventArgs != null)
                        {
                            ApplicationFactory.Application.OnRaiseProgress(this, progressEventArgs);
                        }
                    }

                    // A final event after the loop carries MaxCount 0, which distinguishes it from
                    // the per-person events.
                    if (progressEventArgs != null)
                    {
                        progressEventArgs.MaxCount = 0;
                        ApplicationFactory.Application.OnRaiseProgress(this, progressEventArgs);
                    }

                    // The list is filled before the using blocks dispose the Mandant and project,
                    // so it does not depend on them afterwards.
                    return items;
                }
            }
        }

        /// <summary>
        /// Lock and connect wrapper for FindAll; returns null when the library is unavailable.
        /// </summary>
        private IEnumerable<T> FindAll<T>(uint mandantenNr, bool isKanzlei, int veranlagungsjahr, int version, int versionMonat, int versionJahr, bool showProgress, bool lazy)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                try
                {
                    LockRConnect();

                    try
                    {
                        return FindAll<T>(GetLibrary(), mandantenNr, isKanzlei, veranlagungsjahr, version, versionMonat, versionJahr, showProgress, lazy);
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
            }
        }        

        /// <summary>
        /// Builds a PersonalInfoModel for one employee without mapping any version, so it does not
        /// touch the Krankenkasse list.
        /// </summary>
        private PersonalInfoModel FindPersonalInfo(IBOLibrary boLibrary, uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr)
        {
            //Basis Objekt nicht initalisiert
            if (boLibrary == null)
            {
                return null;
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    return null;
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        return null;
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    ILohnProjekt lohnProject = project as ILohnProjekt;

                    //Projekt ist kein Lohn-Projekt
                    if (lohnProject == null)
                    {
                        return null;
                    }

                    //Person
                    var person = lohnProject.GetPersonalByNummer(personalNr, personalLfdNr);

                    //Person nicht verfügbar
                    if (person == null)
                    {
                        return null;
                    }

                    //Personalnummer formatieren
                    int formattedPersonalNr;

                    // Convert.ToInt32 turns a textual Nummer such as "00042" into 42; any
                    // conversion failure makes the whole lookup return null rather than throw.
                    try
                    {
                        formattedPersonalNr = Convert.ToInt32(person.Nummer);
                    }
                    catch
                    {
                        return null;
                    }                    

                    // The laufende Nummer comes from the caller's argument, not from the person
                    // object.
                    return new PersonalInfoModel(mandantenNr, person.PID, formattedPersonalNr, personalLfdNr, person.Name);
                }
            }
        }

        /// <summary>
        /// Lock and connect wrapper for the single-person summary lookup.
        /// </summary>
        private PersonalInfoModel FindPersonalInfo(uint mandantenNr, int personalNr, int personalLfdNr, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                try
                {
                    LockRConnect();

                    try
                    {
                        return FindPersonalInfo(GetLibrary(), mandantenNr, personalNr, personalLfdNr, isKanzlei, veranlagungsjahr);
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
            }
        }

        /// <summary>
        /// Lock and connect wrapper for the summary list; returns null, not an empty list, when the
        /// library is unavailable.
        /// </summary>
        private IEnumerable<PersonalInfoModel> FindPersonalInfos(uint mandantenNr, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                try
                {
                    LockRConnect();

                    try
                    {
                        return FindPersonalInfos(GetLibrary(), mandantenNr, isKanzlei, veranlagungsjahr);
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
            }
        }

        /// <summary>
        /// Walks the same Mandant and project chain but reads the whole personnel list; a missing
        /// link yields null, while an empty personnel list yields an empty result.
        /// </summary>
        private IEnumerable<PersonalInfoModel> FindPersonalInfos(IBOLibrary boLibrary, uint mandantenNr, bool isKanzlei, int veranlagungsjahr)
        {
            //Basis Objekt nicht initalisiert
            if (boLibrary == null)
            {
                return null;
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    return null;
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        return null;
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        return null;
                    }

                    ILohnProjekt lohnProject = project as ILohnProjekt;

                    //Projekt ist kein Lohn-Projekt
                    if (lohnProject == null)
                    {
                        return null;
                    }

                    //Personalliste
                    var personalList = lohnProject.GetPersonalListe();

                    //Personalliste nicht verfügbar
                    if (personalList == null)
                    {
                        return null;
                    }
                    
                    var potentialPersonalInfos = new List<PersonalInfoModel>();

                    // Each element is cast to IPersonal, so an element of another type would throw
                    // InvalidCastException.
                    foreach (IPersonal person in personalList)
                    {
                        //Personalnummer formatieren
                        int personalNr;

                        // Entries whose Nummer cannot be converted are skipped silently, so the
                        // summary count can be lower than the personnel list count.
                        try
                        {
                            personalNr = Convert.ToInt32(person.Nummer);
                        }
                        catch
                        {
                            continue;
                        }                        

                        // Uses the constructor without a laufende Nummer, unlike the single-person
                        // lookup.
                        potentialPersonalInfos.Add(new PersonalInfoModel(mandantenNr, person.PID, personalNr, person.Name));
                    }

                    return potentialPersonalInfos;
                }
            }
        }

        /// <summary>
        /// Same lock and connect sequence as the lookups, but a missing library throws
        /// InvalidOperationException instead of returning a value.
        /// </summary>
        private int Import(uint mandantenNr, XDocument importDocument, bool isKanzlei, int veranlagungsjahr)
        {
            lock (_LockObject)
            {
                CreateRConnect();

                if (GetLibrary() == null)
                {
                    throw new InvalidOperationException("Connection.BOLibrary is null");
                }

                try
                {
                    LockRConnect();

                    try
                    {
                        return Import(GetLibrary(), mandantenNr, importDocument, isKanzlei, veranlagungsjahr);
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
            }
        }

        /// <summary>
        /// Each missing link in the chain throws with its own message, so the caller can tell which
        /// step failed.
        /// </summary>
        private int Import(IBOLibrary boLibrary, uint mandantenNr, XDocument importDocument, bool isKanzlei, int veranlagungsjahr)
        {
            if (boLibrary == null)
            {
                throw new ArgumentNullException("boLibrary");
            }

            //Mandant
            using (var mandant = boLibrary.GetMandant(mandantenNr, isKanzlei))
            {
                //Mandant nicht Verfügbar
                if (mandant == null)
                {
                    throw new InvalidOperationException("Mandant is null");
                }

                //Project
                using (var project = mandant.GetProject(ProjektSachgebiet.PT_LOHN, veranlagungsjahr))
                {
                    //Projekt nicht verfügbar
                    if (project == null)
                    {
                        throw new InvalidOperationException("Project is null");
                    }

                    //Projekt ist abstract
                    if (project.IsAbstract)
                    {
                        throw new InvalidOperationException("Project is abstract");
                    }

                    // Both the as-cast and the is-check test the same interface, so lohnProject is
                    // non-null whenever the check passes.
                    var lohnProject = project as ILohnProjekt;

                    //Projekt ist kein Lohn-Projekt
                    if (!(project is ILohnProjekt))
                    {
                        throw new InvalidOperationException("LohnProject is null");
                    }

                    // The XML built by the public Import goes straight to the payroll project, and
                    // its integer result is returned unchanged.
                    return lohnProject.UpdatePersonalDaten(importDocument);
                }
            }
        }

        /// <summary>
        /// Resolves the personnel version, records its Krankenkasse pair and maps it with a
        /// factory-made mapper; returns default(T) if the Mandant, person, version or mapper is
        /// null.
        /// </summary>
        private T Map<T>(IMandant mandant, IPersonal personal, int version, int versionMonat, int versionJahr, bool lazy)
        {
            if(mandant == null)
            {
                return default(T);
            }


            if(personal == null)
            {
                return default(T);
            }


            // Passing version, month and year as 0 is how FindAll asks for the fallback version.
            var personalVersion = personal.GetVersion(version, versionMonat, versionJahr);

            if(personalVersion == null)
            {
                return default(T);
            }


            // A pair is added only when both values are non-empty and the same pair is not yet in
            // the list; two employees sharing Hauptbetriebsnummer "A" and Krankenkasse "B" add
            // ("A","B") once. This runs before the mapper is created, so the pair is recorded even
            // if mapping then yields default(T).
            if(!string.IsNullOrEmpty(personalVersion.GetHauptbetriebsnummer()) 
                && !string.IsNullOrEmpty(personalVersion.GetKrankenkasse(false, false, true))
                && !_aktiveKrankenkassen.Any(p=>p.Item1 == personalVersion.GetHauptbetriebsnummer() 
                    && p.Item2 == personalVersion.GetKrankenkasse(false, false, true)))
            {
                _aktiveKrankenkassen.Add(new Tuple<string, string>(personalVersion.GetHauptbetriebsnummer(), personalVersion.GetKrankenkasse(false, false, true)));
            }


            // The factory picks the mapper from T; when it returns null, the caller gets
            // default(T).
            var mapper = MapperFactory.CreateLohnToPersonalMapper<T>(mandant, personal, personalVersion, _personalXsdDataProvider);

            if(mapper == null)
            {
                return default(T);
            }


            // lazy selects MapLazy instead of the full Map.
            if(lazy)
            {
                return mapper.MapLazy();
            }


            return mapper.Map();
        }
    }
}
