using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class KrankenversicherungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
    {
        internal KrankenversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool privversgesamt;
            bool culPrivv;
            bool emkv;

            return (T) (object) new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
            {
                KvPrvGesamtbeitrag = PersonalVersion.Daten("FrwKVBeitrag").ToNullableDecimal(out privversgesamt),
                KvPrvGesamtbeitragSpecified = privversgesamt,

                Basisabsicherung = PersonalVersion.Daten("ANPrivKV").ToNullableDecimal(out culPrivv),
                BasisabsicherungSpecified = culPrivv,

                KvSchluessel = PersonalVersion.Daten("KVSchl").ToEnumByXmlEnumAttribute<KvSchluesselSType>(out emkv),
                KvSchluesselSpecified = emkv
            };
        }
    }
}
