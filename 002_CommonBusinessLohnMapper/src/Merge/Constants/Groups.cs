/*
 * Holds the numeric ids of the field groups used when merging, plus a display label and a sort
 * position for each group, and a 1-based contract position for the three VWL contract groups. The
 * static constructor fills three private dictionaries once. GetLabel, GetOrder and GetVwlGroupId
 * then only read them under a shared lock. Ids 101 to 199 are not stored. They are computed as
 * numbered child groups based on GroupIdKind, so every child number gets its label from one
 * template and its order from one base position.
 */
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.Constants
{
    internal static class Groups
    {
        internal const int GroupIdDaav = 17;
        internal const int GroupIdNotAccept = 999;
        internal const int GroupIdPers1 = 1;
        internal const int GroupIdPers2 = 2;
        internal const int GroupIdPersLa = 3;
        internal const int GroupIdSoz1 = 6;
        internal const int GroupIdSoz11 = 7;
        internal const int GroupIdSoz12 = 8;
        internal const int GroupIdSoz13 = 9;
        internal const int GroupIdSoz2 = 10;
        internal const int GroupIdSoz3 = 11;
        internal const int GroupIdSteuer1 = 4;
        internal const int GroupIdSteuer2 = 5;
        internal const int GroupIdUnterlagen = 998;
        internal const int GroupIdVwl = 12;
        internal const int GroupIdVwl1 = 13;
        internal const int GroupIdVwl2 = 14;
        internal const int GroupIdVwl3 = 15;
        internal const int GroupIdZv = 16;
        /// <summary>
        /// Base id for child groups: ids 101 to 199 stand for child 1 to 99 and are resolved
        /// arithmetically in GetLabel and GetOrder rather than looked up.
        /// </summary>
        internal const int GroupIdKind = 100;

        private static Dictionary<int, string> _GroupLabels;
        private static Dictionary<int, int> _GroupOrders;
        /// <summary>
        /// Shared by all three lookups; the dictionaries are written only in the static
        /// constructor.
        /// </summary>
        private static object _LockObject;
        private static Dictionary<int, int> _VwlGroupPositions;

        static Groups()
        {
            _GroupLabels = new Dictionary<int, string>();
            _GroupOrders = new Dictionary<int, int>();
            _LockObject = new object();
            _VwlGroupPositions = new Dictionary<int, int>();

            _GroupLabels.Add(GroupIdDaav, "Daueraufträge und Altersvorsorge (DA/AV)");
            _GroupLabels.Add(GroupIdPers1, "Angaben zu den persönlichen Daten der Arbeitnehmerin/des Arbeitnehmers (Pers.-1)");
            _GroupLabels.Add(GroupIdPers2, "Angaben zu Lohn, Urlaub und Arbeitszeit (Pers.-2)");
            _GroupLabels.Add(GroupIdPersLa, "Angaben zur Entlohnung (Pers.-LA)");
            _GroupLabels.Add(GroupIdSoz1, "Angaben zur Sozialversicherung (Soz.-1)");
            _GroupLabels.Add(GroupIdSoz11, "Zusatzangaben für schwerbehinderte Menschen (Soz.-1)");
            _GroupLabels.Add(GroupIdSoz12, "Zusätzliche Angaben Ausbildung (Soz.-1)");
            _GroupLabels.Add(GroupIdSoz13, "Mehrfachbeschäftigung (Soz.-1)");
            _GroupLabels.Add(GroupIdSoz2, "Angaben zur Sozialversicherung (Soz.-2)");
            _GroupLabels.Add(GroupIdSoz3, "Angaben zur Sozialversicherung (Soz.-3)");
            _GroupLabels.Add(GroupIdSteuer1, "Steuer-1");
            _GroupLabels.Add(GroupIdSteuer2, "Steuer-2");
            _GroupLabels.Add(GroupIdVwl, "Vermögenswirksame Leistungen (VWL)");
            _GroupLabels.Add(GroupIdVwl1, "Vermögenswirksame Leistungen (VWL 1. Vertrag)");
            _GroupLabels.Add(GroupIdVwl2, "Vermögenswirksame Leistungen (VWL 2. Vertrag)");
            _GroupLabels.Add(GroupIdVwl3, "Vermögenswirksame Leistungen (VWL 3. Vertrag)");
            _GroupLabels.Add(GroupIdZv, "Zahlungsverkehr (ZV)");
            // Template with a placeholder that GetLabel fills with the child number, so id 102
            // gives "Kind 2 (Fehlz.)".
            _GroupLabels.Add(GroupIdKind, "Kind {0} (Fehlz.)");
            _GroupLabels.Add(GroupIdUnterlagen, "Nachgelieferte Unterlagen");
            _GroupLabels.Add(GroupIdNotAccept, "Nicht übernehmbare Felder");

            // Orders follow this insertion sequence, not the numeric ids: Steuer1 (id 4) gets 3
            // and Soz1 (id 6) gets 5.
            int index = 0;
            _GroupOrders.Add(GroupIdPers1, index++);
            _GroupOrders.Add(GroupIdPers2, index++);
            _GroupOrders.Add(GroupIdPersLa, index++);
            _GroupOrders.Add(GroupIdSteuer1, index++);
            _GroupOrders.Add(GroupIdSteuer2, index++);
            _GroupOrders.Add(GroupIdSoz1, index++);
            _GroupOrders.Add(GroupIdSoz11, index++);
            _GroupOrders.Add(GroupIdSoz12, index++);
            _GroupOrders.Add(GroupIdSoz13, index++);
            _GroupOrders.Add(GroupIdSoz2, index++);
            _GroupOrders.Add(GroupIdSoz3, index++);
            _GroupOrders.Add(GroupIdVwl, index++);
            _GroupOrders.Add(GroupIdVwl1, index++);
            _GroupOrders.Add(GroupIdVwl2, index++);
            _GroupOrders.Add(GroupIdVwl3, index++);
            _GroupOrders.Add(GroupIdZv, index++);
            _GroupOrders.Add(GroupIdDaav, index++);
            _GroupOrders.Add(GroupIdKind, index++);
            // Kind takes order 17, leaving index at 18; adding 100 moves it to 118, so Unterlagen
            // (118) and NotAccept (119) sort after every computed child order, which GetOrder
            // places between 18 and 116.
            index += GroupIdKind;
            _GroupOrders.Add(GroupIdUnterlagen, index++);
            _GroupOrders.Add(GroupIdNotAccept, index++);

            // Positions start at 1, so position 2 maps to Vwl2 (id 14).
            int position = 1;
            _VwlGroupPositions.Add(GroupIdVwl1, position++);
            _VwlGroupPositions.Add(GroupIdVwl2, position++);
            _VwlGroupPositions.Add(GroupIdVwl3, position++);
        }

        internal static string GetLabel(int groupId)
        {
            lock (_LockObject)
            {
                // The upper bound is exclusive, so id 200 and above fall through to the dictionary
                // and, having no entry, yield null.
                if (groupId > GroupIdKind && groupId < 200)
                {
                    return string.Format(_GroupLabels[GroupIdKind], groupId - GroupIdKind);
                }
                else if (_GroupLabels.TryGetValue(groupId, out string label))
                {
                    return label;
                }
            }
            return null;
        }

        internal static int GetOrder(int groupId)
        {
            lock (_LockObject)
            {
                if (groupId > GroupIdKind && groupId < 200)
                {
                    // Child orders continue right after Kind's own order: id 103 gives 17 + 103 -
                    // 100 = 20.
                    return (_GroupOrders[GroupIdKind] + groupId - GroupIdKind);
                }
                else if (_GroupOrders.TryGetValue(groupId, out int index))
                {
                    return index;
                }
            }
            // Unknown ids get 0, the same order as Pers1.
            return 0;
        }

        internal static int GetVwlGroupId(int position)
        {
            lock (_LockObject)
            {
                // When no position matches, SingleOrDefault yields a default pair whose Key is 0,
                // so positions outside 1 to 3 return 0.
                return _VwlGroupPositions.Where(p => p.Value == position).SingleOrDefault().Key;
            }
        }
    }
}
