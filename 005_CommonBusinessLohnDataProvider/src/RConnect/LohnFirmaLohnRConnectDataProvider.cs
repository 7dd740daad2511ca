/*
 * Reads payroll company data from a BO library reached over an RConnect connection and turns it
 * into data-contract objects: the company itself, valid confessions, a wage-type text, cost
 * centres and cost units, and salary model templates. Each public method takes the class-wide
 * static lock, calls CreateRConnect, checks GetLibrary, brackets its work with LockRConnect and
 * UnlockRConnect, and calls CloseRConnect in a finally block, so each request opens and closes its
 * own connection. Most private overloads walk the same chain: the mandant by number, then the
 * global Lohn project data, then its ILohnGlobal view, then the ILohnFirma. They return null as
 * soon as one link is missing or the global project is abstract. Mapping the company into a
 * contract object is handed to a mapper from MapperFactory, together with the XSD provider stored
 * at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;
using Common.Business.Lohn.Mapper.Factory;

using RConnect.Definitions;

using RConnect.Definitions.Controlling;
using RConnect.Definitions.Lohn;

using RConnectDataContract = Common.Business.Lohn.Data.Contract;

namespace Common.Business.Lohn.Data.Provider.RConnect
{
    /// <summary>
    /// Greift ueber RConnect2 auf BO Lohn zu
    /// </summary>
    internal class LohnFirmaLohnRConnectDataProvider :
        RConnectDataContract.RConnect.RConnectDataProvider,
        ILohnFirmaLohnRConnectDataProvider
    {
        /// <summary>
        /// Static, so one lock serializes the connection work of every instance of this class, not
        /// just of one object; two providers created separately by the factory still take turns.
        /// </summary>
        private static object _LockObject = new Object();

        /// <summary>
        /// Passed as the second argument of GetMandant in the private lookups; GetGehaltsModelle
        /// passes the literal false instead, which is the same value.
        /// </summary>
        private const bool IsKanzlei = false;

        /// <summary>
        /// Year argument for GetGlobalProjectData in the Lohn area; GetGehaltsModelle passes a
        /// literal 0, which is the same value.
        /// </summary>
        private const int Veranlagungsjahr = 0;

        /// <summary>
        /// Assigned only in the constructor and passed on to the mapper in Map; the constructor's
        /// check means it is non-null once an instance exists.
        /// </summary>
        private ILohnFirmaXsdDataProvider _firmaXsdDataProvider;

        /// <summary>
        /// The base constructor receives user, password and detectConnectionType and, by C# rules,
        /// runs before the null check below, so it runs even when the XSD provider argument is
        /// null.
        /// </summary>
        internal LohnFirmaLohnRConnectDataProvider(
            String user,
            String password,
            Boolean detectConnectionType,
            ILohnFirmaXsdDataProvider firmaXsdDataProvider)
            : base(user, password, detectConnectionType)
        {
            // Rejecting null here lets Map hand the field to MapperFactory without checking it
            // again.
            if (firmaXsdDataProvider == null)
            {
                throw new ArgumentNullException(
                    "firmaXsdDataProvider");
            }

            _firmaXsdDataProvider = firmaXsdDataProvider;
        }

        /// <summary>
        /// Lohnfirma ermitteln
        /// </summary>
        public RConnectDataContract.LohnFirma FindFirma(
            UInt32 mandantenNr,
            DateTime abrechnungsMonat,
            RConnectDataContract.PredefinedLicense? feature,
            List<RConnectDataContract.PredefinedFeature> teilFeatures,
            bool lazy = false)
        {
            // The whole sequence from opening to closing the connection runs under the shared
            // lock, so a second thread cannot open or close the connection in the middle of a
            // lookup.
            lock (_LockObject)
            {
                CreateRConnect();
                if (GetLibrary() == null)
                {
                    return null;
                }

                // The nesting fixes the order: UnlockRConnect in the inner finally runs before
                // CloseRConnect in the outer one, and both still run when the private lookup
                // throws. The null-library check sits before both try blocks, so on that path
                // neither of them runs.
                try
                {
                    LockRConnect();

                    try
                    {
                        // Yields null when the mandant, the global project or the company is
                        // missing; with lazy set to true the result comes from the mapper's
                        // MapLazy instead of Map.
                        return FindFirma(
                            GetLibrary(),
                            mandantenNr,
                            abrechnungsMonat,
                            feature,
                            teilFeatures,
                            lazy);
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
        /// Ermittelt alle ValidKonfessionen
        /// </summary>
        /// <param name="mandantenNr">Mandantennummer für die Konfessionen ermittelt werden sollen</param>
        /// <param name="datum">Datum fuer das die Konfessionen ermittelt werden sollen</param>
        /// <returns>Liste von Konfessionen</returns>
        public List<String> GetValidKonfessionen(
            UInt32 mandantenNr, DateTime datum)
        {
            // Each path that returns normally either returns null early or overwrites this list,
            // so callers can get null or the private result but never this empty list.
            var konfessionen = new List<string>();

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
                        // Null when any link of the lookup chain is missing; otherwise whatever
                        // ILohnFirma.GetKonfessionen returns for datum.
                        konfessionen =
                            GetValidKonfessionen(GetLibrary(), mandantenNr, datum);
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

            return konfessionen;
        }

        /// <summary>
        /// Ermittelt den Lohnartentext
        /// </summary>
        public String GetLohnartenText(UInt32 mandantenNr, DateTime datum, UInt32 nummer,
            UInt32 abwTextTyp)
        {
            // Overwritten before the return below is reached, so the starting String.Empty is
            // never the result of this method itself.
            String text = String.Empty;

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
                        // Can be null or empty; the private overload first tries the deviating
                        // texts and then falls back to the wage-type plan.
                        text = GetLohnartenText(GetLibrary(), mandantenNr, datum, nummer, abwTextTyp);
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

            return text;
        }

        /// <summary>
        /// Ermittelt die Kostenrechnung eines Mandanten
        /// </summary>
        /// <param name="mandantenNr">Mandantennummer</param>
        /// <param name="abrechnungsMonat">Datum fuer das die Kostenrechnung gelten soll</param>
        /// <returns>Kostenrechnung</returns>
        public RConnectDataContract.Kostenrechnung GetKostenrechnung(
            UInt32 mandantenNr,
            DateTime abrechnungsMonat)
        {
            // Replaced by the private result, which is null when the lookup chain breaks or when
            // there are neither cost centres nor cost units.
            RConnectDataContract.Kostenrechnung kostenrechnung =
                new RConnectDataContract.Kostenrechnung();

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
                        kostenrechnung =
                            GetKostenrechnung(GetLibrary(), mandantenNr, abrechnungsMonat);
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

            return kostenrechnung;
        }

        /// <summary>
        /// Ermittelt die Gehaltsmodelle anhand der globalen Vorlagen
        /// </summary>
        /// <param name="mandantenNr">Mandant, der zugeordnet ist</param>
        /// <returns>Element-Kontrakt mit allen Modelllisten</returns>
        public RConnectDataContract.ImportFile GetGehaltsModelle(UInt32 mandantenNr)
        {
            // Collects the salary models; it is returned with no models added when the mandant
            // exists but the company lookup yields no ILohnFirma.
            RConnectDataContract.ImportFile rueckgabe =
                new RConnectDataContract.ImportFile();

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

                    // The mandant is fetched only to confirm it exists; none of its data is read,
                    // but the using keeps it open until the templates have been read.
                    using (IMandant mandant =
                        GetLibrary().GetMandant(mandantenNr, false))
                    {
                        if (mandant == null)
                        {
                            return null;
                        }

                        // The same global Lohn project data that the private lookups fetch through
                        // IsKanzlei and Veranlagungsjahr.
                        using (IGlobalProjectDataFactory globalLohn =
                            GetLibrary().GetGlobalProjectData(
                            ProjektSachgebiet.Lohn, 0))
                        {
                            if (globalLohn == null)
                            {
                                return null;
                            }

                            if (globalLohn.IsAbstract)
                            {
                                return null;
                            }

                            ILohnGlobal lohnGlobal =
                                globalLohn as ILohnGlobal;

                            if (lohnGlobal == null)
                            {
                                return null;
                            }

                            ILohnFirma lohnFirma =
                                lohnGlobal.GetLohnFirma(mandantenNr);

                            if (lohnFirma != null)
                            {
                                int anzVorlagen = 0;
                                // Index 0 of the key holds the number of templates, and the
                                // templates themselves are numbered from 1. For example, if
                                // "TemplateGehaltsmodellNr#0" gives 2, the loop reads Nr, Bez and
                                // Hinweis for #1 and then for #2. This conversion is outside any
                                // try, so a non-numeric count throws out of the method, while a
                                // null value converts to 0 and the loop does not run.
                                anzVorlagen =
                                    Convert.ToInt32(lohnFirma.GetDaten(
                                    String.Format(
                                    "TemplateGehaltsmodellNr#{0}",
                                    0)));

                                // Einlesen der Gehaltsmodelle
                                for (int i = 1;
                                    i <= anzVorlagen;
                                    i++)
                                {
                                    RConnectDataContract.GehaltsModell gehaltsModell =
                                        new RConnectDataContract.GehaltsModell();

                                    // A template whose id fails to convert, or whose GetDaten call
                                    // throws, is dropped as a whole instead of being added
                                    // half-filled.
                                    Boolean istOk = true;

                                    try
                                    {
                                        gehaltsModell.id =
                                            Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellNr#{0}",
                                                i)));

                                        gehaltsModell.name =
                                            lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellBez#{0}",
                                                i));

                                        gehaltsModell.hinweis =
                                            lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellHinweis#{0}",
                                                i));
                                    }
                                    catch (Exception)
                                    {
                                        istOk = false;
                                    }

                                    if (istOk)
                                    {
                                        rueckgabe.gehaltmodelle.Add(gehaltsModell);
                                    }
                                }

                                // Rows have their own count at "TemplateGehaltsmodellZeileNr#0",
                                // independent of the number of models. They are first read into
                                // one flat list and only afterwards assigned to models.
                                anzVorlagen =
                                    Convert.ToInt32(lohnFirma.GetDaten(
                                    String.Format(
                                    "TemplateGehaltsmodellZeileNr#{0}",
                                    0)));

                                List<RConnectDataContract.GehaltsModellZeile>
                                    zeilenGruppe = new List<RConnectDataContract.GehaltsModellZeile>();

                                // Einlesen der einzelnen Zeilen pro Modell
                                for (int i = 1;
                                    i <= anzVorlagen;
                                    i++)
                                {
                                    RConnectDataContract.GehaltsModellZeile modellZeile =
                                        new RConnectDataContract.GehaltsModellZeile();

                                    // A failure in any field of a row, including the Lohnart read
                                    // last, drops the entire row; rows that did convert are kept
                                    // in index order.
                                    Boolean istOk = true;

                                    try
                                    {
                                        modellZeile.ModellNummer =
                                            Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileNr#{0}",
                                                i)));

                                        modellZeile.feld =
                                            Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileFeld#{0}",
                                                i)));

                                        modellZeile.anzeige =
                                            false;

                                        // Any positive value turns the row on; zero, a negative
                                        // value or null (which Convert.ToInt32 turns into 0)
                                        // leaves anzeige false.
                                        if (0 < Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileAnzeigen#{0}",
                                                i))))
                                        {
                                            modellZeile.anzeige = true;
                                        }

                                        modellZeile.bezeichung =
                                            lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileBeschreibung#{0}",
                                                i));

                                        modellZeile.startmonat =
                                            Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileStartMonat#{0}",
                                                i)));

                                        // The stored value is a cycle length in months: 1, 3, 6
                                        // and 12 select the matching Zyklus. Any other number
                                        // matches no case, so zyklus stays as the new
                                        // GehaltsModellZeile has it, and the row is still added.
                                        switch (Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileZyklus#{0}",
                                                i))))
                                        {
                                            case 1:
                                                modellZeile.zyklus = RConnectDataContract.Zyklus.Monatlich;
                                                break;

                                            case 3:
                                                modellZeile.zyklus = RConnectDataContract.Zyklus.Vierteljaehrlich;
                                                break;

                                            case 6:
                                                modellZeile.zyklus = RConnectDataContract.Zyklus.Halbjaehrlich;
                                                break;

                                            case 12:
                                                modellZeile.zyklus = RConnectDataContract.Zyklus.Jaehrlich;
                                                break;
                                        }

                                        modellZeile.lohnart =
                                            Convert.ToInt32(lohnFirma.GetDaten(
                                            String.Format(
                                                "TemplateGehaltsmodellZeileLohnart#{0}",
                                                i)));
                                    }
                                    catch (Exception)
                                    {
                                        istOk = false;
                                    }

                                    if (istOk)
                                    {
                                        zeilenGruppe.Add(modellZeile);
                                    }
                                }

                                // Attaches each row to every model whose id equals its
                                // ModellNummer. For example, rows with ModellNummer 4 go to the
                                // model with id 4. Rows that match no model are dropped, and if
                                // two models share an id, both receive the same rows.
                                foreach (RConnectDataContract.GehaltsModell modell in rueckgabe.gehaltmodelle)
                                {
                                    modell.zeilen.AddRange(zeilenGruppe.Where(
                                        zeile => zeile.ModellNummer == modell.id));
                                }
                            }
                        }
                    }

                    UnlockRConnect();
                }
                finally
                {
                    CloseRConnect();
                }
            }

            return rueckgabe;
        }

        /// <summary>
        /// Unlike GetKostenrechnung, this does not check the ILohnFirma for null itself; Map does
        /// that check and returns null.
        /// </summary>
        private RConnectDataContract.LohnFirma FindFirma(
            IBOLibrary boLibrary,
            UInt32 mandantenNr,
            DateTime abrechnungsMonat,
            RConnectDataContract.PredefinedLicense? feature,
            List<RConnectDataContract.PredefinedFeature> teilFeatures,
            bool lazy)
        {
            if (boLibrary == null)
            {
                return null;
            }

            // Disposed at the end of the using block, so the mapper must finish its work inside
            // this method, whether it runs through Map or MapLazy.
            using (IMandant iMandant =
                boLibrary.GetMandant(
                mandantenNr, IsKanzlei))
            {
                if (iMandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory iGlobalProject =
                    boLibrary.GetGlobalProjectData(
                    ProjektSachgebiet.Lohn,
                    Veranlagungsjahr))
                {
                    if (iGlobalProject == null)
                    {
                        return null;
                    }

                    // An abstract global project gives the same null result as a missing one, so
                    // callers cannot tell the two cases apart.
                    if (iGlobalProject.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal iLohnGlobal =
                        iGlobalProject as ILohnGlobal;

                    if (iLohnGlobal == null)
                    {
                        return null;
                    }

                    // May be null when the mandant has no payroll company; Map then returns null.
                    ILohnFirma iLohnFirma =
                        iLohnGlobal.GetLohnFirma(mandantenNr);

                    return
                        Map(
                        iMandant,
                        iLohnFirma,
                        abrechnungsMonat,
                        feature,
                        teilFeatures,
                        lazy);
                }
            }
        }

        /// <summary>
        /// Walks the same chain as FindFirma; a missing link gives null rather than an empty list.
        /// </summary>
        private List<String> GetValidKonfessionen(IBOLibrary boLibrary,
            UInt32 mandantenNr, DateTime datum)
        {
            if (boLibrary == null)
            {
                return null;
            }

            using (IMandant iMandant =
                boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (iMandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory iGlobalProject =
                    boLibrary.GetGlobalProjectData(
                    ProjektSachgebiet.Lohn,
                    Veranlagungsjahr))
                {
                    if (iGlobalProject == null)
                    {
                        return null;
                    }

                    if (iGlobalProject.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal iLohnGlobal =
                        iGlobalProject as ILohnGlobal;

                    if (iLohnGlobal == null)
                    {
                        return null;
                    }

                    ILohnFirma iLohnFirma =
                        iLohnGlobal.GetLohnFirma(mandantenNr);

                    // The null-conditional call turns a missing company into null instead of an
                    // exception.
                    return iLohnFirma?.GetKonfessionen(datum);
                }
            }
        }

        private String GetLohnartenText(IBOLibrary boLibrary, UInt32 mandantenNr, DateTime datum,
            UInt32 nummer, UInt32 abwTextTyp)
        {
            if (boLibrary == null)
            {
                return null;
            }

            // Stays String.Empty when the mandant exists but has no ILohnFirma, so that case
            // returns an empty string rather than null.
            String text = String.Empty;

            using (IMandant iMandant =
                boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (iMandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory iGlobalProject =
                    boLibrary.GetGlobalProjectData(
                    ProjektSachgebiet.Lohn,
                    Veranlagungsjahr))
                {
                    if (iGlobalProject == null)
                    {
                        return null;
                    }

                    if (iGlobalProject.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal iLohnGlobal =
                        iGlobalProject as ILohnGlobal;

                    if (iLohnGlobal == null)
                    {
                        return null;
                    }

                    ILohnFirma iLohnFirma =
                        iLohnGlobal.GetLohnFirma(mandantenNr);

                    if (iLohnFirma != null)
                    {
                        // First lets GetLaText fill text from the deviating texts for abwTextTyp
                        // through the ref parameter. If text is still null or empty, the plan name
                        // valid on datum is looked up and entry nummer of that plan is read. If
                        // the plan is missing, text keeps its current value; if the plan has no
                        // such entry, text becomes null.
                        iLohnFirma.GetLohnartTexte(datum, abwTextTyp).GetLaText(nummer, true, ref text);

                        // Wenn die Abweichenden Texte keinen Wert haben den Text
                        // aus dem LaPlan lesen.
                        if (string.IsNullOrEmpty(text))
                        {
                            string lohnartenPlan = iLohnFirma.GetLAPlan(datum);
                            ILohnartenPlan laPlan = iLohnGlobal.GetLaPlan(lohnartenPlan);
                            if (laPlan != null)
                            {
                                // Convert.ToInt32 on a UInt32 throws OverflowException for numbers
                                // above Int32.MaxValue, which leaves the method through the
                                // exception.
                                var laPlanText = laPlan.GetByNummer(Convert.ToInt32(nummer), datum);
                                text = laPlanText?.GetDaten("Text");
                            }
                        }
                    }

                    return text;
                }
            }
        }

        private RConnectDataContract.Kostenrechnung GetKostenrechnung(IBOLibrary boLibrary,
            UInt32 mandantenNr, DateTime abrechnungsMonat)
        {
            RConnectDataContract.Kostenrechnung kostenrechnung
                = new RConnectDataContract.Kostenrechnung();

            if (boLibrary == null)
            {
                return null;
            }

            using (IMandant iMandant =
                boLibrary.GetMandant(mandantenNr, IsKanzlei))
            {
                if (iMandant == null)
                {
                    return null;
                }

                using (IGlobalProjectDataFactory iGlobalProject =
                    boLibrary.GetGlobalProjectData(
                    ProjektSachgebiet.Lohn,
                    Veranlagungsjahr))
                {
                    if (iGlobalProject == null)
                    {
                        return null;
                    }

                    if (iGlobalProject.IsAbstract)
                    {
                        return null;
                    }

                    ILohnGlobal iLohnGlobal =
                        iGlobalProject as ILohnGlobal;

                    if (iLohnGlobal == null)
                    {
                        return null;
                    }

                    ILohnFirma iLohnFirma =
                        iLohnGlobal.GetLohnFirma(mandantenNr);

                    if (iLohnFirma == null)
                    {
                        return null;
                    }

                    // Kostenstellen und Kostentraeger einlesen
                    // wenn die Kostenintegration eingeschaltet ist muss die Kostenstruktur aus RMetis gelesen werden
                    Dictionary<Int32, String> kostenstelleListValue;
                    Dictionary<Int32, String> kostentraegerListValue;
                    // Controlling project 0 of the mandant; the as-cast gives null when it is not
                    // an IControllingProject, and that sends the method to the else branch.
                    IControllingProject metisProject =
                        iMandant.GetProject(
                        ProjektSachgebiet.Controlling, 0) as IControllingProject;
                    // With cost integration switched on and a controlling project present, cost
                    // circle 0 supplies the cost centres and circle 1 supplies the cost units;
                    // otherwise both lists come from the payroll company.
                    if (iLohnFirma.DoKostIntegration() && metisProject != null)
                    {
                        kostenstelleListValue = new Dictionary<Int32, String>();
                        kostentraegerListValue = new Dictionary<Int32, String>();

                        IKostkreis kostenstellenKreis = metisProject.GetKostkreisAt(0);
                        if (kostenstellenKreis != null)
                        {
                            using (IKostenstellenVerwaltung kostenstellen = kostenstellenKreis.GetKostenstellen())
                            {
                                foreach (IKostenstelle kostenstelle in kostenstellen)
                                {
                                    DateTime abgerechnetBis;
                                    // Keeps centres that are not settled, or that are settled only
                                    // up to a date after abrechnungsMonat. For example, with
                                    // abrechnungsMonat on 1 April, a centre settled up to 30 April
                                    // is kept, but one settled up to 31 March is skipped.
                                    if (!kostenstelle.IsAbgerechnet(out abgerechnetBis) || abgerechnetBis > abrechnungsMonat)
                                    {
                                        // Entries flagged as Bereich are left out. Dictionary.Add
                                        // throws ArgumentException on a repeated number, and that
                                        // exception leaves the method.
                                        if (!kostenstelle.Bereich)
                                            kostenstelleListValue.Add(Convert.ToInt32(kostenstelle.Nummer), kostenstelle.GetBezeichnung());
                                    }
                                }
                            }
                        }

                        kostenstellenKreis = metisProject.GetKostkreisAt(1);
                        if (kostenstellenKreis != null)
                        {
                            using (var ksVerwaltung = kostenstellenKreis.GetKostenstellen())
                            {
                                foreach (IKostenstelle kostenstelle in ksVerwaltung)
                                {
                                    DateTime abgerechnetBis;
                                    if (!kostenstelle.IsAbgerechnet(out abgerechnetBis) || abgerechnetBis > abrechnungsMonat)
                                    {
                                        if (!kostenstelle.Bereich)
                                            kostentraegerListValue.Add(
                                                Convert.ToInt32(kostenstelle.Nummer),
                                                kostenstelle.GetBezeichnung());
                                    }
                                }
                            }
                        }

                        // The controlling project is disposed in both branches; in the else branch
                        // the null-conditional call covers the case where there is no controlling
                        // project.
                        metisProject.Dispose();
                    }
                    else
                    {
                        metisProject?.Dispose();
                        kostenstelleListValue = iLohnFirma.GetKostenstellen();
                        kostentraegerListValue = iLohnFirma.GetKostentraeger();
                    }

                    // Returns null only when both lists are empty. For example, 3 cost centres and
                    // 0 cost units give a Kostenstellen array of length 3, and Kostentraeger is
                    // left as the new Kostenrechnung has it.
                    if (kostenstelleListValue.Count == 0 && kostentraegerListValue.Count == 0)
                    {
                        return null;
                    }

                    // ToArray copies the pairs in the dictionary's enumeration order, and position
                    // i of that copy fills position i of the Element array, with the key as nummer
                    // and the value as bezeichnung.
                    var kostenstelleArray = kostenstelleListValue.ToArray();

                    if (kostenstelleListValue.Count > 0)
                    {
                        kostenrechnung.Kostenstellen =
                            new RConnectDataContract.Element[kostenstelleListValue.Count];

                        for (int i = 0; i < kostenstelleListValue.Count; i++)
                        {
                            kostenrechnung.Kostenstellen[i] = new RConnectDataContract.Element { bezeichnung = kostenstelleArray[i].Value, nummer = kostenstelleArray[i].Key };
                        }
                    }

                    var kostentraegerArray = kostentraegerListValue.ToArray();

                    if (kostentraegerListValue.Count > 0)
                    {
                        kostenrechnung.Kostentraeger =
                            new RConnectDataContract.Element[kostentraegerListValue.Count];

                        for (int i = 0; i < kostentraegerListValue.Count; i++)
                        {
                            kostenrechnung.Kostentraeger[i] = new RConnectDataContract.Element { bezeichnung = kostentraegerArray[i].Value, nummer = kostentraegerArray[i].Key };
                        }
                    }

                }
            }

            return kostenrechnung;
        }

        private RConnectDataContract.LohnFirma Map(
            IMandant mandant,
            ILohnFirma firma,
            DateTime abrechnungsMonat,
            RConnectDataContract.PredefinedLicense? feature,
            List<RConnectDataContract.PredefinedFeature> teilFeatures,
            bool lazy)
        {
            if (mandant == null)
            {
                return null;
            }

            if (firma == null)
            {
                return null;
            }

            // The mapper receives the mandant, the company, the month, the license and feature
            // filters, and the stored XSD provider; a null mapper gives null.
            IMapper<RConnectDataContract.LohnFirma> mapper =
                MapperFactory.CreateLohnToLohnFirmaMapper<RConnectDataContract.LohnFirma>(
                    mandant,
                    firma,
                    abrechnungsMonat,
                    feature,
                    teilFeatures,
                    _firmaXsdDataProvider);

            if (mapper == null)
            {
                return null;
            }

            // Chooses MapLazy when lazy is true and Map otherwise; nothing else in this class
            // depends on which of the two is used.
            if (lazy)
            {
                return mapper.MapLazy();
            }

            return mapper.Map();
        }
    }
}
