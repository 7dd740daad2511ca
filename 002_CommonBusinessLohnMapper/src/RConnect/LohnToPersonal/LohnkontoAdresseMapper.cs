/*
 * Builds an AdresseCType from the fields Strasse, Anschriftzusatz, PLZ, Ort and Nation. Only
 * Nation is converted, to LaenderkennzeichenSType; the rest are copied as text. Map returns the
 * same result as MapLazy.
 */
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Extension;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    internal class LohnkontoAdresseMapper<T> : LohnToPersonalMapper<T> where T : AdresseCType
    {
        internal LohnkontoAdresseMapper(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider) : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            bool isLand;
            // The text fields have no flags and are set even when empty. Land comes from ToEnum on
            // the Nation text, and that call's out flag becomes LandSpecified.
            var adresse = new AdresseCType
                              {
                                  StrasseHausnummer = PersonalVersion.Daten("Strasse"),
                                  Adresszusatz = PersonalVersion.Daten("Anschriftzusatz"),
                                  Postleitzahl = PersonalVersion.Daten("PLZ"),
                                  Ort = PersonalVersion.Daten("Ort"),
                                  Land = PersonalVersion.Daten("Nation").ToEnum<LaenderkennzeichenSType>(out isLand)
                              };
            adresse.LandSpecified = isLand;

            return (T) adresse;
        }
    }
}
