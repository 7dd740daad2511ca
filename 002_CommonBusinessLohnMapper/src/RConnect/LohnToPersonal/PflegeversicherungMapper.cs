/*
 * Maps the employee's care-insurance data from the personnel version into its schema object. Four
 * stored values are converted by extension methods, and each conversion reports through an out
 * flag whether a value was present. That flag goes into the matching *Specified property. Map and
 * MapLazy give the same result.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    class PflegeversicherungMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
    {
        internal PflegeversicherungMapper(global::RConnect.Definitions.IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, Common.Business.Lohn.Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
          : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return (T)this.MapLazy();
        }


        public override T MapLazy()
        {
            // The flags are read later in the same object initializer. This works because C# runs
            // initializer assignments in written order, so each conversion sets its flag before
            // the *Specified line reads it.
            bool isPvPrvGesamtbeitragSpecified;
            bool isBasisabsicherungSpecified;
            bool isElterneigenschaftSpecified;
            bool isPvSchluesselSpecified;

            return (T)new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung
            {
                // The contribution and the basic cover become nullable decimals, the parent
                // exemption a nullable boolean, and the key an enum matched by its XML enum name.
                PvPrvGesamtbeitrag = this.PersonalVersion.Daten("FrwPVBeitrag").ToNullableDecimal(out isPvPrvGesamtbeitragSpecified),
                PvPrvGesamtbeitragSpecified = isPvPrvGesamtbeitragSpecified,
                Basisabsicherung = this.PersonalVersion.Daten("ANPrivPV").ToNullableDecimal(out isBasisabsicherungSpecified),
                BasisabsicherungSpecified = isBasisabsicherungSpecified,
                Elterneigenschaft = this.PersonalVersion.Daten("PVZuschlKinderlosBefr").ToNullableBoolean(out isElterneigenschaftSpecified),
                ElterneigenschaftSpecified = isElterneigenschaftSpecified,
                PvSchluessel = this.PersonalVersion.Daten("PVSchl").ToEnumByXmlEnumAttribute<PvSchluesselSType>(out isPvSchluesselSpecified),
                PvSchluesselSpecified = isPvSchluesselSpecified
            };
        }
    }
}
