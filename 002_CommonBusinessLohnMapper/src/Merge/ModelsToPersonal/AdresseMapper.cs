/*
 * Builds an address object from flat merge models. Each field is looked up under the Id
 * "{ModelId}.<Field>" and copied only when such a model exists. Map and MapLazy do the same work,
 * because an address has no child mappers. Text fields pass through IsNullOrWhiteSpaceToEmpty. The
 * country goes through the base class's GetEnumerationValue and then an enum conversion, whose
 * success flag drives LandSpecified.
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
	internal class AdresseMapper<T> : ModelsToPersonalMapper<T> where T : AdresseCType
	{
		internal AdresseMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Adresse";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			AdresseCType adresse = new AdresseCType();
			MergeModel model = null;

			// SingleOrDefault yields null when no model carries this Id, leaving the field at its
			// default, and throws when two models do, so each Id must be unique within Models.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.StrasseHausnummer")).SingleOrDefault();

			if (model != null)
			{
				adresse.StrasseHausnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Adresszusatz")).SingleOrDefault();

			if (model != null)
			{
				adresse.Adresszusatz = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Postleitzahl")).SingleOrDefault();

			if (model != null)
			{
				adresse.Postleitzahl = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Ort")).SingleOrDefault();

			if (model != null)
			{
				adresse.Ort = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Land")).SingleOrDefault();

			if (model != null)
			{
				bool isConversionSuccess = false;

				adresse.Land = GetEnumerationValue(model).ToEnum<LaenderkennzeichenSType>(out isConversionSuccess);
				// A failed conversion leaves LandSpecified false, so the converted Land value is
				// not marked as set.
				adresse.LandSpecified = isConversionSuccess;

				model = null;
			}

			return adresse as T;
		}
	}
}
