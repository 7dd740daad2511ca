/*
 * Builds one employee record from flat merge models under the ModelId prefix. In Map it also
 * attaches the wage account and the three Vwl sections that the child mappers produce. The
 * constructor creates those child mappers with the same ModelId, model list and data provider, and
 * passes the reference start date only to the wage-account mapper. MapLazy fills just the
 * employee's own scalar fields, so callers needing the full tree use Map. MapToArray wraps the Map
 * result in an array.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
	internal class ArbeitnehmerMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKundeMandantArbeitnehmer
	{
		/// <summary>
		/// Caller-supplied employee Id, copied into the record on every MapLazy call whether or not
		/// any model matches.
		/// </summary>
		private string _arbeitnehmerId;
		private LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto> _lohnkontoMapper;
		private Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1> _vwl1Mapper;
		private Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2> _vwl2Mapper;
		private Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3> _vwl3Mapper;

		internal ArbeitnehmerMapper(string arbeitnehmerId, DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, models, personalXsdDataProvider)
		{
			_arbeitnehmerId = arbeitnehmerId;

			// ModelId is read from the base class, whose constructor has already run at this
			// point.
			_lohnkontoMapper = new LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto>(betreffBeginn, ModelId, models, personalXsdDataProvider);
			_vwl1Mapper = new Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1>(ModelId, models, personalXsdDataProvider);
			_vwl2Mapper = new Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2>(ModelId, models, personalXsdDataProvider);
			_vwl3Mapper = new Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3>(ModelId, models, personalXsdDataProvider);
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Arbeitnehmer";
			}
		}

		public override T Map()
		{
			PersonalKundeMandantArbeitnehmer arbeitnehmer = MapLazy() as PersonalKundeMandantArbeitnehmer;

			// MapLazy leaves Lohnkonto and the Vwl properties untouched, so these assignments are
			// their only source and must come after MapLazy.
			arbeitnehmer.Lohnkonto = _lohnkontoMapper.MapToArray();
			arbeitnehmer.Vwl1 = _vwl1Mapper.Map();
			arbeitnehmer.Vwl2 = _vwl2Mapper.Map();
			arbeitnehmer.Vwl3 = _vwl3Mapper.Map();

			return arbeitnehmer as T;
		}

		public override T MapLazy()
		{
			PersonalKundeMandantArbeitnehmer arbeitnehmer = new PersonalKundeMandantArbeitnehmer();
			MergeModel model = null;

			arbeitnehmer.Id = _arbeitnehmerId.IsNullOrWhiteSpaceToEmpty();

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Arbeitnehmernummer")).SingleOrDefault();

			if (model != null)
			{
				arbeitnehmer.Arbeitnehmernummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.VwlAgAnteil")).SingleOrDefault();

			if (model != null)
			{
				bool isConvertSuccess = false;

				arbeitnehmer.VwlAgAnteil = model.ValueUse.ToNullableDecimal(out isConvertSuccess);
				arbeitnehmer.VwlAgAnteilSpecified = isConvertSuccess;

				model = null;
			}

			model = Models.Where(p => p != null && p.Id.Equals($"{ModelId}.Entgeltfortzahlung")).SingleOrDefault();

			if (model != null)
			{
				// Specified starts false and becomes true only for a parsed value above zero, so
				// "0", a negative number or non-numeric text leaves Entgeltfortzahlung unset.
				arbeitnehmer.EntgeltfortzahlungSpecified = false;

				int value = 0;

				if (int.TryParse(model.ValueUse.IsNullOrWhiteSpaceToEmpty(), out value) && value > 0)
				{
					arbeitnehmer.EntgeltfortzahlungSpecified = true;

					// Values 1 to 4 map to Day1 to Day4. Any larger number, e.g. 7, still counts
					// as specified but becomes None.
					switch (value)
					{
						case 1:
							arbeitnehmer.Entgeltfortzahlung = PaymentOfWagesIndividualDeadline.Day1;
							break;
						case 2:
							arbeitnehmer.Entgeltfortzahlung = PaymentOfWagesIndividualDeadline.Day2;
							break;
						case 3:
							arbeitnehmer.Entgeltfortzahlung = PaymentOfWagesIndividualDeadline.Day3;
							break;
						case 4:
							arbeitnehmer.Entgeltfortzahlung = PaymentOfWagesIndividualDeadline.Day4;
							break;
						default:
							arbeitnehmer.Entgeltfortzahlung = PaymentOfWagesIndividualDeadline.None;
							break;
					}
				}

				model = null;
			}

			return arbeitnehmer as T;
		}

		/// <summary>
		/// The array always holds exactly one element, the full Map result including the child
		/// sections.
		/// </summary>
		internal PersonalKundeMandantArbeitnehmer[] MapToArray()
		{
			return new List<PersonalKundeMandantArbeitnehmer>() { Map() }.ToArray();
		}
	}
}
