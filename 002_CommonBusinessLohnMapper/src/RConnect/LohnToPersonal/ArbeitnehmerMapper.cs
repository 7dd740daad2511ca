/*
 * Builds a PersonalKundeMandantArbeitnehmer from the current personnel version. MapLazy fills only
 * the flat fields read through PersonalVersion.Daten: the ids, VwlAgAnteil and Entgeltfortzahlung.
 * Map starts from MapLazy's object and adds Lohnkonto and Vwl1 to Vwl3 through child mappers built
 * once in the constructor. MapToArray wraps the full result in a one-element array.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class ArbeitnehmerMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmer
    {
        /// <summary>
        /// The child mappers get this mapper's constructor arguments and are built once. Each Map
        /// call runs them again.
        /// </summary>
        private LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto> _lohnkontoMapper;
        private Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1> _vwl1Mapper;
        private Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2> _vwl2Mapper;
        private Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3> _vwl3Mapper;

        internal ArbeitnehmerMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
            _lohnkontoMapper = new LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto>(mandant, personal, personalVersion, personalXsdDataProvider);
            _vwl1Mapper = new Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1>(mandant, personal, personalVersion, personalXsdDataProvider);
            _vwl2Mapper = new Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2>(mandant, personal, personalVersion, personalXsdDataProvider);
            _vwl3Mapper = new Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3>(mandant, personal, personalVersion, personalXsdDataProvider);
        }

        public override T Map()
        {
            // Map reuses MapLazy for the flat fields, so a field added there also appears in the
            // full result.
            var arbeitnehmer = (PersonalKundeMandantArbeitnehmer)MapLazy();

            // Lohnkonto takes an array from the child's MapToArray, while the Vwl parts take
            // single objects from Map.
            arbeitnehmer.Lohnkonto = _lohnkontoMapper.MapToArray();
            arbeitnehmer.Vwl1 = _vwl1Mapper.Map();
            arbeitnehmer.Vwl2 = _vwl2Mapper.Map();
            arbeitnehmer.Vwl3 = _vwl3Mapper.Map();

            return (T) arbeitnehmer;
        }

        public override T MapLazy()
        {
            var arbeitnehmer = new PersonalKundeMandantArbeitnehmer
                                   {
                                       Id = PersonalVersion.Daten("NetworkmemberId"),
                                       Arbeitnehmernummer = PersonalVersion.Daten("PersNummer")
                                   };

            bool isVwlAgAnteil;
            // VwlAgAnteilSpecified takes the out flag from the same ToNullableDecimal call, so the
            // value and its flag always come from one conversion.
            arbeitnehmer.VwlAgAnteil = PersonalVersion.Daten("VWLAGAnteil").ToNullableDecimal(out isVwlAgAnteil);
            arbeitnehmer.VwlAgAnteilSpecified = isVwlAgAnteil;

            int entgeltfortzahlung;
            // Only 1 to 4 are cast to PaymentOfWagesIndividualDeadline. For example, "3" sets enum
            // value 3 and the Specified flag, while "0", "5" or non-numeric text leave both unset.
            if (int.TryParse(PersonalVersion.Daten("TagBescheinigungLfz"), out entgeltfortzahlung) && entgeltfortzahlung > 0 && entgeltfortzahlung <= 4)
            {
                arbeitnehmer.Entgeltfortzahlung = (PaymentOfWagesIndividualDeadline)entgeltfortzahlung;
                arbeitnehmer.EntgeltfortzahlungSpecified = true;
            }

            // MapLazy always creates exactly PersonalKundeMandantArbeitnehmer, so the cast
            // succeeds only when T is that type itself.
            return (T) arbeitnehmer;
        }

        internal PersonalKundeMandantArbeitnehmer[] MapToArray()
        {
            // Calls the full Map, not MapLazy, so the array element includes the nested parts.
            return new[] { (PersonalKundeMandantArbeitnehmer) Map() };
        }
    }
}
