/*
 * Maps the employee's pension-insurance key and additional payment into their schema object. Each
 * value comes with the specified flag reported by its conversion. Map only delegates to MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    class RentenversicherungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
    {
        internal RentenversicherungMapper(global::RConnect.Definitions.IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, Common.Business.Lohn.Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
          : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return (T)this.MapLazy();
        }

        public override T MapLazy()
        {
            bool isRvSchluesselSpecified;
            bool isRvFrwZusatzzahlungSpecified;
            return (T)new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung
            {
                // The key is matched by XML enum name and the "HVBeitrag" value is parsed as a
                // nullable decimal. Each out flag is set before its *Specified assignment, because
                // initializer members run in order.
                RvSchluessel = this.PersonalVersion.Daten("RVSchl").ToEnumByXmlEnumAttribute<RvSchluesselSType>(out isRvSchluesselSpecified),
                RvSchluesselSpecified = isRvSchluesselSpecified,
                RvFrwZusatzzahlung = this.PersonalVersion.Daten("HVBeitrag").ToNullableDecimal(out isRvFrwZusatzzahlungSpecified),
                RvFrwZusatzzahlungSpecified = isRvFrwZusatzzahlungSpecified,
            };
        }
    }
}
