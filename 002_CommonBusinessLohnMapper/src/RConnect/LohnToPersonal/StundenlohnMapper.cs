/*
 * Builds the Stundenlohn list from the positioned Lohnsatz field. The loop is bounded by
 * Positionen, so the list always holds exactly one entry, even when Lohnsatz is empty. Map returns
 * MapLazy's list and MapToArray copies it.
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
    /// Stundenlohn (Lohnsatz) an Position 1.
    /// </summary>
    internal class StundenlohnMapper<T> : LohnToPersonalMapper<T> where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>
    {
        /// <summary>
        /// This is a fixed count, unlike the scans in KindMapper and GehaltsmodellErfassungMapper
        /// that stop at the first empty position. With 3, Lohnsatz would be read at positions 1, 2
        /// and 3.
        /// </summary>
        private const int Positionen = 1;

        internal StundenlohnMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var list = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
            for (int position = 1; position <= Positionen; position++)
            {
                bool isBetrag;
                var stundenlohn = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn
                                      {
                                          Betrag = Daten("Lohnsatz", position).ToNullableDecimal(out isBetrag)
                                      };
                // The entry is added whether or not the conversion succeeded, and BetragSpecified
                // carries the conversion's out flag.
                stundenlohn.BetragSpecified = isBetrag;
                list.Add(stundenlohn);
            }

            return (T) list.AsEnumerable();
        }

        internal PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] MapToArray()
        {
            return Map().ToArray();
        }
    }
}
