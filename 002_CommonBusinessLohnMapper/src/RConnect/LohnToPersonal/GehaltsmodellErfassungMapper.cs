/*
 * Collects PersonalKundeMandantArbeitnehmerLohnkontoErfassung entries from the positioned Pers*
 * fields, scanning from position 1 upward. Each entry copies names and cost fields as text and
 * converts amounts and dates. Map returns MapLazy's list, and MapToArray copies it into an array.
 */
using System.Collections.Generic;
using System.Linq;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    /// <summary>
    /// Die wiederkehrenden Lohnarten des Mitarbeiters an den Positionen 1, 2, … bis zur ersten Position ohne Lohnart.
    /// </summary>
    internal class GehaltsmodellErfassungMapper<T> : LohnToPersonalMapper<T> where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>
    {
        internal GehaltsmodellErfassungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            // The list is filled completely before returning, so MapLazy does no deferred reading
            // despite its IEnumerable result.
            var list = new List<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>();
            long lohnart;
            // The loop runs while PersLohnart at the position parses as a long. For example, if
            // positions 1 and 2 hold numbers and position 3 is empty or not numeric, entries 1 and
            // 2 are returned and later positions are never read. If position 1 fails, the list is
            // empty.
            for (int position = 1; long.TryParse(Daten("PersLohnart", position), out lohnart); position++)
            {
                bool isBetrag, isWert, isBeginn, isEnde;
                // When a conversion yields null, Betrag and Wert fall back to 0 and Beginn and
                // Ende to default(DateTime). The flags of Wert, Beginn and Ende are stored in
                // their Specified properties below.
                var erfassung = new PersonalKundeMandantArbeitnehmerLohnkontoErfassung
                                    {
                                        Position = position,
                                        Lohnart = lohnart,
                                        LohnartBezeichnung = Daten("PersLohnartBez", position),
                                        Betrag = Daten("PersBetrag", position).ToNullableDecimal(out isBetrag) ?? 0,
                                        Wert = Daten("PersStunden", position).ToNullableDecimal(out isWert) ?? 0,
                                        Beginn = Daten("PersBeginn", position).ToNullableDateTime(out isBeginn) ?? default(System.DateTime),
                                        Ende = Daten("PersEnde", position).ToNullableDateTime(out isEnde) ?? default(System.DateTime),
                                        Zyklus = Daten("PersPeriode", position),
                                        Kostenstelle = Daten("PersKostenst", position),
                                        Kostentraeger = Daten("PersKostentr", position)
                                    };
                erfassung.WertSpecified = isWert;
                erfassung.BeginnSpecified = isBeginn;
                erfassung.EndeSpecified = isEnde;
                list.Add(erfassung);
            }

            // The cast succeeds only when T can hold the List returned as IEnumerable; otherwise
            // it throws InvalidCastException.
            return (T) list.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoErfassung[] MapToArray()
        {
            // Each call reads every position again through Map before copying the list.
            return Map().ToArray();
        }
    }
}
