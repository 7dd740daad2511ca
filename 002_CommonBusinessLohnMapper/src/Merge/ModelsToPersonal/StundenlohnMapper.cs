/*
 * Maps a list of hourly-wage entries. Entries are addressed by index as "{ModelId}[i]", and each
 * contributes one item whose Betrag comes from "{ModelId}[i].Betrag". MapLazy builds the list, Map
 * returns it unchanged, and MapToArray turns it into an array.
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
	internal class StundenlohnMapper<T> : ModelsToPersonalMapper<T> where T : IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>
	{
		internal StundenlohnMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Stundenlohn";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn> stundenlohn = new List<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>();
			// The entry count is the number of models whose Id starts with ModelId. For example,
			// Ids "X[0].Betrag" and "X[1].Betrag" under prefix "X" give a count of 2 and indices 0
			// and 1.
			int count = Models.Where(p => p != null && p.Id.StartsWith(ModelId)).Count();

			for (int i = 0; i < count; i++)
			{
				PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn item = new PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn();
				MergeModel model = null;
				string modelId = $"{ModelId}[{i}]";

				model = Models.Where(p => p != null && p.Id.Equals($"{modelId}.Betrag")).SingleOrDefault();

				if (model != null)
				{
					bool isConvertSuccess = false;

					item.Betrag = model.ValueUse.ToNullableDecimal(out isConvertSuccess);
					item.BetragSpecified = isConvertSuccess;

					model = null;
				}

				// The item is added even when no Betrag model exists or the conversion fails; in
				// that case BetragSpecified stays false.
				stundenlohn.Add(item);
			}

			return (T)stundenlohn.AsEnumerable();
		}

		internal PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn[] MapToArray()
		{
			return Map().ToArray();
		}
	}
}
