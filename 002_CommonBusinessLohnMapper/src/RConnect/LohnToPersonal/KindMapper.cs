/*
 * Collects children from the positioned Kind* fields, from position 1 upward. Id, Nachname,
 * Vorname and SteuerId are copied as text. Geschlecht, Geburtsdatum and Nachweisdatum are
 * converted and get Specified flags. Map returns MapLazy's list and MapToArray copies it into an
 * array.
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
    /// Kinder an den Positionen 1, 2, … bis zum ersten Kind ohne Id und Namen.
    /// </summary>
    internal class KindMapper<T> : LohnToPersonalMapper<T> where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoKind>
    {
        internal KindMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var list = new List<PersonalKundeMandantArbeitnehmerLohnkontoKind>();
            // The loop has no condition and ends only through the break below.
            for (int position = 1; ; position++)
            {
                var kind = new PersonalKundeMandantArbeitnehmerLohnkontoKind
                               {
                                   Id = Daten("KindId", position),
                                   Nachname = Daten("KindNachname", position),
                                   Vorname = Daten("KindVorname", position),
                                   SteuerId = Daten("KindSteuerId", position)
                               };
                // The list ends only when Id, Nachname and Vorname are all null or empty. SteuerId
                // is not checked. For example, if positions 1 and 2 are filled and position 3 has
                // only KindNachname, three children result, while an empty position 2 hides
                // everything after it.
                if (string.IsNullOrEmpty(kind.Id) && string.IsNullOrEmpty(kind.Nachname) && string.IsNullOrEmpty(kind.Vorname))
                {
                    break;
                }

                bool isGeschlecht;
                var geschlecht = Daten("KindGeschlecht", position).ToEnum<GeschlechtSType>(out isGeschlecht);
                // Geschlecht stays null unless ToEnum reports success, so whatever ToEnum returns
                // on failure is discarded.
                kind.Geschlecht = isGeschlecht ? geschlecht : (GeschlechtSType?) null;
                kind.GeschlechtSpecified = isGeschlecht;

                bool isGeburtsdatum;
                // Both dates keep null when conversion yields null, unlike the Erfassung dates,
                // which fall back to default(DateTime).
                kind.Geburtsdatum = Daten("KindGeburtsdatum", position).ToNullableDateTime(out isGeburtsdatum);
                kind.GeburtsdatumSpecified = isGeburtsdatum;

                bool isNachweisdatum;
                kind.Nachweisdatum = Daten("KindNachweis", position).ToNullableDateTime(out isNachweisdatum);
                kind.NachweisdatumSpecified = isNachweisdatum;

                list.Add(kind);
            }

            return (T) list.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoKind[] MapToArray()
        {
            return Map().ToArray();
        }
    }
}
