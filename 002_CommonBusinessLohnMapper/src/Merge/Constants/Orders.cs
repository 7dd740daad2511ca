/*
 * Defines, for each field group, the display sequence of its field names, so merged fields can be
 * sorted within their group. The static constructor builds one position-to-name dictionary per
 * group, keyed by the group ids from Groups. GetOrder searches a group's dictionary by name under
 * a lock and returns the position. Positions restart at 0 in each group and come only from a
 * name's place in its list. Groups without a list here, such as PersLa, Soz12, Daav and the child
 * groups, yield 0 for every name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.Constants
{
    internal static class Orders
    {
        /// <summary>
        /// Outer key is a group id, inner key a 0-based position, inner value a field name or
        /// dotted property path such as "Krankenkasse.Name".
        /// </summary>
        private static Dictionary<int, Dictionary<int, string>> _GroupOrders;
        /// <summary>
        /// Serializes GetOrder calls; the dictionaries are only written during static construction.
        /// </summary>
        private static object _LockObject;

        static Orders()
        {
            _GroupOrders = new Dictionary<int, Dictionary<int, string>>();
            _LockObject = new object();

            int index = 0;
            // Each block fills this dictionary, registers it under one group and then replaces it
            // with a fresh instance. Without the replacement, the next group's Add calls would
            // reuse keys already taken from 0 upward and throw ArgumentException.
            var orders = new Dictionary<int, string>();
            // Resetting index to 0 before each block is what makes positions relative to their
            // group.
            index = 0;
            orders.Add(index++, "Arbeitnehmernummer");
            orders.Add(index++, "Namenszusatz");
            orders.Add(index++, "Vorsatzwort");
            orders.Add(index++, "Titel");
            orders.Add(index++, "Vorname");
            orders.Add(index++, "Familienname");
            orders.Add(index++, "StrasseHausnummer");
            orders.Add(index++, "Adresszusatz");
            orders.Add(index++, "Land");
            orders.Add(index++, "Postleitzahl");
            orders.Add(index++, "Ort");
            orders.Add(index++, "Geburtsnamenszusatz");
            orders.Add(index++, "Geburtsvorsatzwort");
            orders.Add(index++, "Geburtsname");
            orders.Add(index++, "Geburtsort");
            orders.Add(index++, "Geburtsland");
            orders.Add(index++, "Geburtsdatum");
            orders.Add(index++, "Eintritt");
            orders.Add(index++, "Austritt");
            orders.Add(index++, "AufenthaltsgenehmigungVon");
            orders.Add(index++, "AufenthaltsgenehmigungBis");
            orders.Add(index++, "ArbeitserlaubnisVon");
            orders.Add(index++, "ArbeitserlaubnisBis");
            orders.Add(index++, "ImmatrikulationVon");
            orders.Add(index++, "ImmatrikulationBis");
            orders.Add(index++, "Geschlecht");
            orders.Add(index++, "Familienstand");
            orders.Add(index++, "Telefonnummer1");
            orders.Add(index++, "Telefonnummer2");
            orders.Add(index++, "Telefaxnummer");
            orders.Add(index++, "Mobil1");
            orders.Add(index++, "Mobil2");
            orders.Add(index++, "EMail1");
            orders.Add(index++, "EMail2");
            orders.Add(index++, "Kostenstelle");
            orders.Add(index++, "Kostentraeger");
            // Vorname sits at position 4, and Kostentraeger, the last of 36 entries, at 35.
            _GroupOrders.Add(Groups.GroupIdPers1, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "Stundenlohn.Betrag");
            orders.Add(index++, "Urlaubsanspruch");
            orders.Add(index++, "Sonderurlaub");
            orders.Add(index++, "Wochenarbeitszeit");
            _GroupOrders.Add(Groups.GroupIdPers2, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            // Names vary in casing (isHinzurechnungsbetrag next to Lohnsteuerklasse), which does
            // not matter because GetOrder compares ignoring case.
            orders.Add(index++, "Lohnsteuerklasse");
            orders.Add(index++, "Lohnsteuerfaktor");
            orders.Add(index++, "AnKonfession");
            orders.Add(index++, "EgKonfession");
            orders.Add(index++, "Kinderfreibetrag");
            orders.Add(index++, "SteuerID");
            orders.Add(index++, "Hauptbeschaeftigung");
            orders.Add(index++, "SteuerfreibetragMonat");
            orders.Add(index++, "SteuerfreibetragJahr");
            orders.Add(index++, "isHinzurechnungsbetrag");
            orders.Add(index++, "BesondereBesteuerung");
            orders.Add(index++, "AbwaelzungPauschalsteuerMinijob");
            _GroupOrders.Add(Groups.GroupIdSteuer1, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "BeschraenkteEinkommenssteuer");
            _GroupOrders.Add(Groups.GroupIdSteuer2, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "Staatsangehoerigkeit");
            orders.Add(index++, "Taetigkeit");
            orders.Add(index++, "TaetigkeitBezeichnung");
            orders.Add(index++, "Schulabschluss");
            orders.Add(index++, "Berufsausbildung");
            orders.Add(index++, "Arbeitnehmerueberlassung");
            orders.Add(index++, "Vertragsform");
            orders.Add(index++, "Personengruppe");
            orders.Add(index++, "Statuskennzeichen");
            orders.Add(index++, "Elterneigenschaft");
            _GroupOrders.Add(Groups.GroupIdSoz1, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "SbPersonengruppe");
            orders.Add(index++, "SbWochenarbeitszeit");
            orders.Add(index++, "Dienststelle");
            orders.Add(index++, "DienststelleSitz");
            orders.Add(index++, "Aktenzeichen");
            orders.Add(index++, "SbGueltigAb");
            orders.Add(index++, "SbGueltigBis");
            orders.Add(index++, "SbAusbildungsbeginn");
            orders.Add(index++, "SbAusbildungsende");
            _GroupOrders.Add(Groups.GroupIdSoz11, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "hasMehrfachbeschaeftigung");
            _GroupOrders.Add(Groups.GroupIdSoz13, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            // Dotted names are matched as whole strings, so "Krankenkasse.Name" is found only by
            // that full text, ignoring case.
            orders.Add(index++, "Krankenkasse.Betriebsnummer");
            orders.Add(index++, "Krankenkasse.Name");
            orders.Add(index++, "Krankenkasse.Nummer");
            orders.Add(index++, "Versorgungswerk.Betriebsnummer");
            orders.Add(index++, "Versorgungswerk.Nummer");
            orders.Add(index++, "Versorgungswerk.Name");
            orders.Add(index++, "RvFrwZusatzzahlung");
            orders.Add(index++, "hasRVBefreiungsbescheinigung");
            orders.Add(index++, "KvSchluessel");
            orders.Add(index++, "KvPrvGesamtbeitrag");
            orders.Add(index++, "Krankenversicherung.Basisabsicherung");
            orders.Add(index++, "RvSchluessel");
            orders.Add(index++, "AvSchluessel");
            orders.Add(index++, "PvSchluessel");
            orders.Add(index++, "PvPrvGesamtbeitrag");
            orders.Add(index++, "Pflegeversicherung.Basisabsicherung");
            _GroupOrders.Add(Groups.GroupIdSoz2, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "BetriebBezeichnung");
            orders.Add(index++, "BetriebBetriebsnummer");
            _GroupOrders.Add(Groups.GroupIdSoz3, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "VwlAgAnteil");
            _GroupOrders.Add(Groups.GroupIdVwl, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "Sparbetrag");
            orders.Add(index++, "Bankleitzahl");
            orders.Add(index++, "Bic");
            orders.Add(index++, "Kontonummer");
            orders.Add(index++, "Iban");
            orders.Add(index++, "Empfaenger");
            orders.Add(index++, "Vertragsnummer");
            orders.Add(index++, "Zahlungsbeginn");
            orders.Add(index++, "Zahlungsende");
            // One dictionary instance is registered for all three VWL contract groups, so each
            // contract orders its fields the same way and any edit to this list affects all three.
            _GroupOrders.Add(Groups.GroupIdVwl1, orders);
            _GroupOrders.Add(Groups.GroupIdVwl2, orders);
            _GroupOrders.Add(Groups.GroupIdVwl3, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            // Bankleitzahl, Bic, Kontonummer and Iban also appear in the VWL list; lookups never
            // mix them up because GetOrder first selects the group's own dictionary.
            orders.Add(index++, "Auszahlungsart");
            orders.Add(index++, "Bankleitzahl");
            orders.Add(index++, "Bic");
            orders.Add(index++, "Kontonummer");
            orders.Add(index++, "Iban");
            orders.Add(index++, "Kontoinhaber");
            _GroupOrders.Add(Groups.GroupIdZv, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            // Suffixes mix lower and upper case; since matching ignores case, only the spelling
            // has to agree.
            orders.Add(index++, "Unterlagen.arbeitsvertrag");
            orders.Add(index++, "Unterlagen.arbeitserlaubnis");
            orders.Add(index++, "Unterlagen.aufenthaltsgenehmigung");
            orders.Add(index++, "Unterlagen.altersvorsorgevertrag");
            orders.Add(index++, "Unterlagen.beitragPrivKasse");
            orders.Add(index++, "Unterlagen.Basisabsicherung");
            orders.Add(index++, "Unterlagen.befreiungRv");
            orders.Add(index++, "Unterlagen.lohnsteuerabzug");
            orders.Add(index++, "Unterlagen.geburtsnachweis");
            orders.Add(index++, "Unterlagen.immatrikulation");
            orders.Add(index++, "Unterlagen.bescheinigungGesKasse");
            orders.Add(index++, "Unterlagen.Versorgungswerk");
            orders.Add(index++, "Unterlagen.pfaendungsverfuegung");
            orders.Add(index++, "Unterlagen.schwerbehindertenausweis");
            orders.Add(index++, "Unterlagen.verdienstabrechnung");
            orders.Add(index++, "Unterlagen.vwlvertrag");
            _GroupOrders.Add(Groups.GroupIdUnterlagen, orders);
            orders = new Dictionary<int, string>();

            index = 0;
            orders.Add(index++, "GeburtsdatumUnbekannt");
            orders.Add(index++, "SvNummerUnbekannt");
            orders.Add(index++, "Monatslohn.Betrag");
            // No fresh dictionary follows because this is the last group registered.
            _GroupOrders.Add(Groups.GroupIdNotAccept, orders);
        }

        internal static int GetOrder(int groupId, string name)
        {
            lock (_LockObject)
            {
                // Null, empty or whitespace names return 0 before any lookup, which is also the
                // position of each group's first field.
                if (string.IsNullOrWhiteSpace(name))
                {
                    return 0;
                }
                else if (_GroupOrders.TryGetValue(groupId, out Dictionary<int, string> orders))
                {
                    // The search scans values rather than keys and returns the matching key, so
                    // group Steuer1 with "steuerid" gives 5. A name absent from the group yields
                    // the default pair, whose Key is 0. Names must stay unique within a group,
                    // ignoring case, or SingleOrDefault throws InvalidOperationException.
                    return orders.Where(p => !string.IsNullOrWhiteSpace(p.Value) && p.Value.Equals(name, StringComparison.OrdinalIgnoreCase)).SingleOrDefault().Key;
                }
            }
            // Group ids without a registered list, such as Groups.GroupIdSoz12, end here with 0.
            return 0;
        }
    }
}
