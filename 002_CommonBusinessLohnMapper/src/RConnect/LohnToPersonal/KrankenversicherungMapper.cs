/*
 * Maps an employee's private health-insurance total contribution, basic-cover amount and
 * health-insurance key from the personal version into the health-insurance element of the SV data.
 * Map just delegates to MapLazy, because there are no child elements.
 */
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
            bool isKvPrvGesamtbeitrag;
            bool isBasisabsicherung;
            bool isKvSchluessel;

            return (T) new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung
            {
                // Both amounts go through ToNullableDecimal, and the key uses the
                // XmlEnum-attribute variant of the enum conversion. Each out flag sets its paired
                // Specified property, so a value that does not convert is omitted rather than sent
                // as zero or as the enum default.
                KvPrvGesamtbeitrag = PersonalVersion.Daten("FrwKVBeitrag").ToNullableDecimal(out isKvPrvGesamtbeitrag),
                KvPrvGesamtbeitragSpecified = isKvPrvGesamtbeitrag,

                Basisabsicherung = PersonalVersion.Daten("ANPrivKV").ToNullableDecimal(out isBasisabsicherung),
                BasisabsicherungSpecified = isBasisabsicherung,

                KvSchluessel = PersonalVersion.Daten("KVSchl").ToEnumByXmlEnumAttribute<KvSchluesselSType>(out isKvSchluessel),
                KvSchluesselSpecified = isKvSchluessel
            };
        }
    }
}
