/*
 * Maps the employee's holiday figures from the personnel version into the holiday schema object.
 * Six stored values are each parsed into a nullable decimal, and the out flag of each parse
 * becomes the matching *Specified property. Map only delegates to MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    class UrlaubMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoUrlaub
    {
        internal UrlaubMapper(global::RConnect.Definitions.IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, Common.Business.Lohn.Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
          : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return (T)this.MapLazy();
        }

        public override T MapLazy()
        {

            // One flag per figure, each set by its conversion before the *Specified member after
            // it reads it, since initializer members run in order.
            bool isUrlaubsanspruchSpecified;
            bool isUrlaubLfdJahrSpecified;
            bool isUrlaubVorjahrSpecified;
            bool isUrlaubErhaltenSpecified;
            bool isResturlaubSpecified;
            bool isSonderurlaub;
            
                return (T)new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub
                {
                    // The sources are the yearly entitlement, the current and previous year,
                    // holiday taken, remaining holiday and special leave. The special-leave value
                    // is read from the key "Sonderturlaub".
                    Urlaubsanspruch = this.PersonalVersion.Daten("UrlAnsprJahr").ToNullableDecimal(out isUrlaubsanspruchSpecified),
                    UrlaubsanspruchSpecified = isUrlaubsanspruchSpecified,
                    UrlaubLfdJahr = this.PersonalVersion.Daten("UrlaubLfdJahr").ToNullableDecimal(out isUrlaubLfdJahrSpecified),
                    UrlaubLfdJahrSpecified = isUrlaubLfdJahrSpecified,
                    UrlaubVorjahr = this.PersonalVersion.Daten("UrlaubVorjahr").ToNullableDecimal(out isUrlaubVorjahrSpecified),
                    UrlaubVorjahrSpecified = isUrlaubVorjahrSpecified,
                    UrlaubErhalten = this.PersonalVersion.Daten("UrlaubErhalten").ToNullableDecimal(out isUrlaubErhaltenSpecified),
                    UrlaubErhaltenSpecified = isUrlaubErhaltenSpecified,
                    Resturlaub = this.PersonalVersion.Daten("UrlaubVerbleibend").ToNullableDecimal(out isResturlaubSpecified),
                    ResturlaubSpecified = isResturlaubSpecified,
                    Sonderurlaub = this.PersonalVersion.Daten("Sonderturlaub").ToNullableDecimal(out isSonderurlaub),
                    SonderurlaubSpecified = isSonderurlaub
                };
        }
    }
}
