/*
 * Builds the Urlaub section of a Lohnkonto from the models with Ids ModelId.Urlaubsanspruch and
 * ModelId.Sonderurlaub. Map and MapLazy give the same result because the section has no nested
 * parts.
 */
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal class UrlaubMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoUrlaub
    {
        internal UrlaubMapper(string modelId, System.Collections.Generic.IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
          : base(modelId, models, personalXsdDataProvider)
        {
        }

        protected override string PersonalPropertyName
        {
            get { return "Urlaub"; }
        }

        public override T Map()
        {
            return MapLazy();
        }

        public override T MapLazy()
        {
            var urlaub = new PersonalKundeMandantArbeitnehmerLohnkontoUrlaub();
            MergeModel model = null;

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Urlaubsanspruch")).SingleOrDefault();
            if (model != null)
            {
                // ToNullableDecimal reports success through its out flag, which becomes the
                // Specified flag, so an unconvertible value stays unspecified. A missing model
                // leaves both at their defaults, and duplicate Ids make SingleOrDefault throw.
                urlaub.Urlaubsanspruch = model.ValueUse.ToNullableDecimal(out bool urlaubsanspruchKonvertiert);
                urlaub.UrlaubsanspruchSpecified = urlaubsanspruchKonvertiert;
                model = null;
            }

            model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Sonderurlaub")).SingleOrDefault();
            if (model != null)
            {
                urlaub.Sonderurlaub = model.ValueUse.ToNullableDecimal(out bool sonderurlaubKonvertiert);
                urlaub.SonderurlaubSpecified = sonderurlaubKonvertiert;
                model = null;
            }

            return (T)urlaub;
        }
    }
}
