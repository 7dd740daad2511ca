/*
 * Maps the working-time part of a wage account from merge models, reading the weekly hours from
 * the model with Id "{ModelId}.Wochenarbeitszeit". Map delegates to MapLazy, as nothing is nested
 * below this level.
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
	internal class ArbeitszeitMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit
	{
		internal ArbeitszeitMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Arbeitszeit";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit arbeitszeit = new PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit();
			MergeModel model = null;

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Wochenarbeitszeit")).SingleOrDefault();

			if (model != null)
			{
				bool isConvertSuccess = false;

				// The decimal comes from ToNullableDecimal, and WochenarbeitszeitSpecified follows
				// its success flag, so text that cannot be converted is not marked as set. When no
				// model matches, both properties keep their defaults.
				arbeitszeit.Wochenarbeitszeit = model.ValueUse.ToNullableDecimal(out isConvertSuccess);
				arbeitszeit.WochenarbeitszeitSpecified = isConvertSuccess;

				model = null;
			}

			return arbeitszeit as T;
		}
	}
}
