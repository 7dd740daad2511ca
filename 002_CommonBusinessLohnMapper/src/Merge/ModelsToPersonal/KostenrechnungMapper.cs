/*
 * Maps the cost-accounting part of a wage account from merge models, copying the Kostenstelle and
 * Kostentraeger values as text. Map delegates to MapLazy.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
	internal class KostenrechnungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung
	{
		internal KostenrechnungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Kostenrechnung";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung kostenrechnung = new PersonalKundeMandantArbeitnehmerLohnkontoKostenrechnung();
			MergeModel model = null;

			// The model Ids use Kostenstelle and Kostentraeger, while the target properties are
			// Kostenstellenummer and Kostentraegernummer, so renaming either side must keep this
			// pairing.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Kostenstelle")).SingleOrDefault();

			if (model != null)
			{
				kostenrechnung.Kostenstellenummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			// As with the other lookup, an absent model leaves the property at its default, and
			// SingleOrDefault throws if the Id occurs twice.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Kostentraeger")).SingleOrDefault();

			if (model != null)
			{
				kostenrechnung.Kostentraegernummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			return kostenrechnung as T;
		}
	}
}
