/*
 * Maps the employee's tax data from the personnel version into the tax schema object, setting
 * every optional field together with its *Specified flag. The step-by-step body needs its order:
 * the tax class is read before the factor, and both allowances are read before the add-back flag
 * is worked out. Map only delegates to MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToPersonal
{
    class SteuerdatenMapper<T> : LohnToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten
    {
        internal SteuerdatenMapper(global::RConnect.Definitions.IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, Common.Business.Lohn.Data.Provider.Contract.IPersonalXsdDataProvider personalXsdDataProvider)
          : base(mandant, personal, personalVersion, personalXsdDataProvider)
        {
        }


        public override T Map()
        {
            return (T)this.MapLazy();
        }

        public override T MapLazy()
        {
            var steuer = new PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten();

            steuer.SteuerID = this.PersonalVersion.Daten("STIDNR");

            bool isLohnsteuerklasseSpecified;
            steuer.Lohnsteuerklasse = this.PersonalVersion.Daten("Steuerklasse").ToEnum<LohnsteuerklasseSType>(out isLohnsteuerklasseSpecified);
            steuer.LohnsteuerklasseSpecified = isLohnsteuerklasseSpecified;

            bool isLohnsteuerfaktor = false;
            // The factor is read only for tax class Item4. For any other class it stays at its
            // default and is marked unspecified. A failed parse still writes 0 but leaves the flag
            // false.
            if(steuer.Lohnsteuerklasse == LohnsteuerklasseSType.Item4)
            {
              decimal tmp;
              isLohnsteuerfaktor = Decimal.TryParse(this.PersonalVersion.Daten("Faktor§3"), out tmp);
              steuer.Lohnsteuerfaktor = tmp;
            }
            
            steuer.LohnsteuerfaktorSpecified = isLohnsteuerfaktor;

            bool isKinderfreibetragSpecified;
            // A missing value becomes 0 through GetValueOrDefault, but the flag still reports that
            // it was absent.
            steuer.Kinderfreibetrag = this.PersonalVersion.Daten("AnzKiFreibetr").ToNullableDecimal(out isKinderfreibetragSpecified).GetValueOrDefault();
            steuer.KinderfreibetragSpecified = isKinderfreibetragSpecified;

            bool isSteuerfreibetragMonatSpecified;
            steuer.SteuerfreibetragMonat = this.PersonalVersion.Daten("StFreibetrMon").ToNullableDecimal(out isSteuerfreibetragMonatSpecified);
            steuer.SteuerfreibetragMonatSpecified = isSteuerfreibetragMonatSpecified;

            bool isSteuerfreibetragJahrSpecified;
            steuer.SteuerfreibetragJahr = this.PersonalVersion.Daten("StFreibetrJhr").ToNullableDecimal(out isSteuerfreibetragJahrSpecified);
            steuer.SteuerfreibetragJahrSpecified = isSteuerfreibetragJahrSpecified;

            steuer.isHinzurechnungsbetrag = false;
            // A negative allowance is stored as an add-back amount: the flag is set and the amount
            // becomes positive, so -100 is sent as 100 with isHinzurechnungsbetrag true. A null
            // allowance compares as false and skips this block.
            if (steuer.SteuerfreibetragMonat < 0)
            {
                steuer.isHinzurechnungsbetrag = true;
                if (steuer.SteuerfreibetragMonat.HasValue)
                    steuer.SteuerfreibetragMonat = Math.Abs(steuer.SteuerfreibetragMonat.Value);
            }
            if (steuer.SteuerfreibetragJahr < 0)
            {
                steuer.isHinzurechnungsbetrag = true;
                if (steuer.SteuerfreibetragJahr.HasValue)
                    steuer.SteuerfreibetragJahr = Math.Abs(steuer.SteuerfreibetragJahr.Value);
            }
            // Marked specified when either allowance was present, even if the flag stayed false.
            steuer.isHinzurechnungsbetragSpecified = (isSteuerfreibetragJahrSpecified || isSteuerfreibetragMonatSpecified);

            bool isBesondereBesteuerungSpecified;            
            steuer.BesondereBesteuerung = this.PersonalVersion.Daten("BesondereLSt").ToEnumByXmlEnumAttribute<BesondereBesteuerungSType>(out isBesondereBesteuerungSpecified);
            steuer.BesondereBesteuerungSpecified = isBesondereBesteuerungSpecified;
            bool isBeschraenkteEinkommenssteuerSpecified;

            steuer.BeschraenkteEinkommenssteuer = this.PersonalVersion.Daten("BeschrStPflicht").ToNullableBoolean(out isBeschraenkteEinkommenssteuerSpecified);
            steuer.BeschraenkteEinkommenssteuerSpecified = isBeschraenkteEinkommenssteuerSpecified;

            bool isAbwaelzungPauschalsteuerMinijobSpecified;
            steuer.AbwaelzungPauschalsteuerMinijob = this.PersonalVersion.Daten("PauschLStANGeringf").ToNullableBoolean(out isAbwaelzungPauschalsteuerMinijobSpecified);
            steuer.AbwaelzungPauschalsteuerMinijobSpecified = isAbwaelzungPauschalsteuerMinijobSpecified;

            bool isAnKonfessionSpecified;
            // Both denominations are converted with ToEnum, not with the XML enum name lookup used
            // above.
            steuer.AnKonfession = this.PersonalVersion.Daten("KonfessionKuerzel").ToEnum<KonfessionSType>(out isAnKonfessionSpecified);
            steuer.AnKonfessionSpecified = isAnKonfessionSpecified;

            bool isEgKonfession;
            steuer.EgKonfession = this.PersonalVersion.Daten("KonfessionEGKuerzel").ToEnum<KonfessionSType>(out isEgKonfession);
            steuer.EgKonfessionSpecified = isEgKonfession;

            return (T)steuer;
        }
    }
}
