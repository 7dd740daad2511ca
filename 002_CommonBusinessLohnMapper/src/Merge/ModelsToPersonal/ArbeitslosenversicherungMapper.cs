/*
 * Maps the unemployment-insurance part of a wage account's social-insurance data from merge
 * models, reading only the model with Id "{ModelId}.AvSchluessel". Map simply delegates to
 * MapLazy, since there are no child sections.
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
	internal class ArbeitslosenversicherungMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung
	{
		internal ArbeitslosenversicherungMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Arbeitslosenversicherung";
			}
		}

		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung arbeitslosenversicherung = new PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung();
			MergeModel model = null;

			// Returns null if no model has this Id, which leaves the key unspecified. Two matching
			// models would make SingleOrDefault throw.
			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.AvSchluessel")).SingleOrDefault();

			if (model != null)
			{
				bool isConvertSuccess = false;

				// Unlike Land in the address mapper, this key is converted with
				// ToEnumByXmlEnumAttribute. AvSchluesselSpecified mirrors the conversion success,
				// so an unconvertible value stays unmarked.
				arbeitslosenversicherung.AvSchluessel = GetEnumerationValue(model).ToEnumByXmlEnumAttribute<AvSchluesselSType>(out isConvertSuccess);
				arbeitslosenversicherung.AvSchluesselSpecified = isConvertSuccess;

				model = null;
			}

			return arbeitslosenversicherung as T;
		}
	}
}
