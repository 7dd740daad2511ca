/*
 * Builds the Arbeitslosenversicherung part from the single AVSchl field. There are no nested
 * parts, so Map returns MapLazy's result unchanged.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class ArbeitslosenversicherungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung
    {
        internal ArbeitslosenversicherungMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool isAvSchluessel;
            // ToEnumByXmlEnumAttribute converts the AVSchl text to AvSchluesselSType. Its out flag
            // is copied to AvSchluesselSpecified, so the value and its flag come from the same
            // conversion.
            var arbeitslosenversicherung = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung
                                               {
                                                   AvSchluessel = PersonalVersion.Daten("AVSchl").ToEnumByXmlEnumAttribute<AvSchluesselSType>(out isAvSchluessel)
                                               };
            arbeitslosenversicherung.AvSchluesselSpecified = isAvSchluessel;

            return (T) arbeitslosenversicherung;
        }
    }
}
