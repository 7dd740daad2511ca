/*
 * Maps a bank connection from merge models. It looks up five fields, each under the Id
 * "{ModelId}.<Field>", and copies every value it finds as text through IsNullOrWhiteSpaceToEmpty.
 * A field whose model is absent keeps the default of the freshly created BankverbindungCType. Map
 * delegates to MapLazy, because there are no nested mappers.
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
	internal class BankverbindungMapper<T> : ModelsToPersonalMapper<T> where T : BankverbindungCType
	{
		internal BankverbindungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Bankverbindung";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			BankverbindungCType bankverbindung = new BankverbindungCType();
			MergeModel model = null;

			// Each lookup uses SingleOrDefault. A missing Id leaves the field untouched, while a
			// duplicate Id in Models throws InvalidOperationException.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Bankleitzahl")).SingleOrDefault();

			if (model != null)
			{
				bankverbindung.Bankleitzahl = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Kontonummer")).SingleOrDefault();

			if (model != null)
			{
				bankverbindung.Kontonummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			// Iban and Bic are read independently of Bankleitzahl and Kontonummer, and nothing
			// here checks that either pair is complete.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Iban")).SingleOrDefault();

			if (model != null)
			{
				bankverbindung.Iban = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Bic")).SingleOrDefault();

			if (model != null)
			{
				bankverbindung.Bic = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Kontoinhaber")).SingleOrDefault();

			if (model != null)
			{
				bankverbindung.Kontoinhaber = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			return bankverbindung as T;
		}
	}
}
