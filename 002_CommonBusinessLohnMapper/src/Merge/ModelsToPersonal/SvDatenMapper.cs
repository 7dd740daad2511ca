/*
 * Builds the SvDaten section of a Lohnkonto from merge models whose Id is the mapper's ModelId, a
 * dot and a field name. MapLazy fills only the flat fields, namely the number, the activity
 * strings and several enumerations, and leaves the nested sections unset. Map calls MapLazy first.
 * It then fills the four insurance sections, Krankenkasse and Versorgungswerk from six sub-mappers
 * that the constructor builds over the same ModelId and model list.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class SvDatenMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDaten
    {
        private ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung> _arbeitslosenversicherungMapper;
        private KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung> _krankenversicherungMapper;
        private PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung> _pflegeversicherungMapper;
        private RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung> _rentenversicherungMapper;
        private KrankenkasseMapper<KasseCType> _krankenkasseMapper;
        private VersorgungswerkMapper<KasseCType> _versorgungswerkMapper;

        /// <summary>
        /// The sub-mappers are created eagerly with this mapper's ModelId and the same model list.
        /// Only Map runs them; MapLazy never does.
        /// </summary>
        internal SvDatenMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
          : base(modelId, models, personalXsdDataProvider)
        {
            _krankenversicherungMapper = new KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung>(base.ModelId, models, personalXsdDataProvider);
            _pflegeversicherungMapper = new PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung>(base.ModelId, models, personalXsdDataProvider);
            _rentenversicherungMapper = new RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung>(base.ModelId, models, personalXsdDataProvider);
            _arbeitslosenversicherungMapper = new ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung>(base.ModelId, models, personalXsdDataProvider);
            _krankenkasseMapper = new KrankenkasseMapper<KasseCType>(base.ModelId, models, personalXsdDataProvider);
            _versorgungswerkMapper = new VersorgungswerkMapper<KasseCType>(base.ModelId, models, personalXsdDataProvider);
        }

        protected override string PersonalPropertyName
        {
            get { return "SvDaten"; }
        }

        public override T Map()
        {
            var svDaten = (PersonalKundeMandantArbeitnehmerLohnkontoSvDaten)MapLazy();

            // Each nested section takes the sub-mapper's full Map result, whatever that mapper
            // found among the models.
            svDaten.Krankenversicherung = _krankenversicherungMapper.Map();
            svDaten.Pflegeversicherung = _pflegeversicherungMapper.Map();
            svDaten.Rentenversicherung = _rentenversicherungMapper.Map();
            svDaten.Arbeitslosenversicherung = _arbeitslosenversicherungMapper.Map();
            svDaten.Krankenkasse = _krankenkasseMapper.Map();
            svDaten.Versorgungswerk = _versorgungswerkMapper.Map();

            return (T)svDaten;
        }

        /// <summary>
        /// Each field is looked up by exact Id; e.g. with ModelId "X", SvNummer comes from the
        /// model whose Id is "X.SvNummer". Null entries are skipped, and a missing model leaves the
        /// field at its default. SingleOrDefault throws InvalidOperationException if two models
        /// share one Id.
        /// </summary>
        public override T MapLazy()
        {
            var svDaten = new PersonalKundeMandantArbeitnehmerLohnkontoSvDaten();
            MergeModel model = null;

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.SvNummer")).SingleOrDefault();
            if (model != null)
            {
                // String fields have no Specified flag. When the model is found, its value is set
                // after passing through IsNullOrWhiteSpaceToEmpty.
                svDaten.SvNummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Statuskennzeichen")).SingleOrDefault();
            if (model != null)
            {
                // Each enum field sets its Specified flag from the conversion result, so a value
                // that fails to convert stays unspecified, and XmlSerializer then omits the
                // element. Statuskennzeichen is the only field converted with
                // ToEnumByXmlEnumAttribute; the others use ToEnum.
                svDaten.Statuskennzeichen = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<StatuskennzeichenSType>(out bool statuskennzeichenKonvertiert);
                svDaten.StatuskennzeichenSpecified = statuskennzeichenKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Personengruppe")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Personengruppe = GetEnumerationValue(model).ToEnum<PersonengruppeSType>(out bool personengruppeKonvertiert);
                svDaten.PersonengruppeSpecified = personengruppeKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Taetigkeit")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Taetigkeit = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.TaetigkeitBezeichnung")).SingleOrDefault();
            if (model != null)
            {
                svDaten.TaetigkeitBezeichnung = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Schulabschluss")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Schulabschluss = GetEnumerationValue(model).ToEnum<SchulabschlussSType>(out bool schulabschlussKonvertiert);
                svDaten.SchulabschlussSpecified = schulabschlussKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Berufsausbildung")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Berufsausbildung = GetEnumerationValue(model).ToEnum<BerufsausbildungSType>(out bool berufsausbildungKonvertiert);
                svDaten.BerufsausbildungSpecified = berufsausbildungKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Arbeitnehmerueberlassung")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Arbeitnehmerueberlassung = GetEnumerationValue(model).ToEnum<ArbeitnehmerueberlassungSType>(out bool arbeitnehmerueberlassungKonvertiert);
                svDaten.ArbeitnehmerueberlassungSpecified = arbeitnehmerueberlassungKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Vertragsform")).SingleOrDefault();
            if (model != null)
            {
                svDaten.Vertragsform = GetEnumerationValue(model).ToEnum<VertragsformSType>(out bool vertragsformKonvertiert);
                svDaten.VertragsformSpecified = vertragsformKonvertiert;
                model = null;
            }

            return (T)svDaten;
        }
    }
}
