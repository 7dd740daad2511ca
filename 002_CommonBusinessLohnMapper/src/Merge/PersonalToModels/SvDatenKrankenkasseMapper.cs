/*
 * Produces two merge entries for an employee's health insurance fund. The first is the fund's
 * Betriebsnummer as stored in the external and internal records. The second is the fund name,
 * looked up from that number. GetKrankenkassenname opens its own RConnect session per call, so
 * each run of Map or MapLazy performs up to two lookups, one per side. Null records passed to the
 * constructor become empty KasseCType instances.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Contract.RConnect;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System.Collections.Generic;
using System.Linq;
using Krankenkasse = Common.Business.Lohn.Data.Contract.KasseCType;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class SvDatenKrankenkasseMapper<T> : PersonalToModelsMapper<T> where T : class, IEnumerable<MergeModel>
    {

        /// <summary>
        /// External and internal fund records, assigned only in the constructor and never null
        /// afterwards.
        /// </summary>
        private readonly KasseCType _extern;
        private readonly KasseCType _intern;

        internal SvDatenKrankenkasseMapper(
         string modelId,
         KasseCType krankenkasseExtern,
         KasseCType krankenkasseIntern,
         IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = krankenkasseExtern;
            _intern = krankenkasseIntern;

            // An empty KasseCType makes Betriebsnummer readable; GetKrankenkassenname then skips
            // the lookup if that number is null or empty.
            if (_extern == null)
            {
                _extern = new KasseCType();
            }

            if (_intern == null)
            {
                _intern = new KasseCType();
            }
        }

        /// <summary>
        /// The alias yields "Krankenkasse", giving second-argument keys
        /// "Krankenkasse.Betriebsnummer" and "Krankenkasse.Name".
        /// </summary>
        protected override string PersonalPropertyName => nameof(Krankenkasse);

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var enumerable = new List<MergeModel>();
            var betriebsnummer = new MergeModel(
                $"{ModelId}.{nameof(Krankenkasse.Betriebsnummer)}",
                $"{PersonalPropertyName}.{nameof(Krankenkasse.Betriebsnummer)}",
                "KVKasseBetrNr",
                typeof(string),
                Constants.Groups.GroupIdSoz2,
                "Betriebsnummer der Krankenkasse",
                _extern.Betriebsnummer,
                _intern.Betriebsnummer,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, nameof(Krankenkasse.Betriebsnummer))
            );
            enumerable.Add(betriebsnummer);

            // The name has no backing property: its key suffix and XSD lookup use the literal
            // "Name", and both values come from lookups of each side's Betriebsnummer rather than
            // from the records.
            var krankenkassenname = new MergeModel(
                $"{ModelId}.Name",
                $"{PersonalPropertyName}.Name",
                "KVKasseBez",
                typeof(string),
                Constants.Groups.GroupIdSoz2,
                "Name der Krankenkasse",
                GetKrankenkassenname(_extern.Betriebsnummer),
                GetKrankenkassenname(_intern.Betriebsnummer),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(PersonalPropertyName, "Name")
            );
            enumerable.Add(krankenkassenname);

            return enumerable.AsEnumerable<MergeModel>() as T;
        }

        /// <summary>
        /// Resolves a Betriebsnummer to a fund name. It returns string.Empty when the number is
        /// null or empty, when no library is available, or when the global project data is not an
        /// ILohnGlobal. RConnect exceptions are not caught and reach MapLazy.
        /// </summary>
        private string GetKrankenkassenname(string betriebsnummer)
        {
            var krankenkassenname = string.Empty;
            if (!string.IsNullOrEmpty(betriebsnummer))
            {
                // A new provider is created for every call and disposed by the using block, so no
                // connection outlives the lookup.
                using (var rconOnline = new RConnectDataProvider(string.Empty, string.Empty, false))
                {
                    rconOnline.CreateRConnect();
                    // Without a library the method returns the empty default without locking or
                    // closing.
                    if (rconOnline.GetLibrary() != null)
                    {
                        try
                        {
                            // The order is lock, query, unlock, close. The inner finally unlocks
                            // even when the lookup throws, and the outer finally closes only after
                            // the unlock.
                            rconOnline.LockRConnect();
                            try
                            {
                                // The as-cast gives null for any other type. A using block accepts
                                // null, and the null check then skips the query.
                                using (var global = rconOnline.GetLibrary().GetGlobalProjectData(ProjektSachgebiet.V14Lohn, 0) as ILohnGlobal)
                                {
                                    if (global != null)
                                    {
                                        krankenkassenname = global.GetKrankenkassenName(betriebsnummer);
                                    }
                                }
                            }
                            finally
                            {
                                rconOnline.UnlockRConnect();
                            }
                        }
                        finally
                        {                                    
                            rconOnline.CloseRConnect();
                        }
                    }
                }
            }
            return krankenkassenname;
        }
    }
}
