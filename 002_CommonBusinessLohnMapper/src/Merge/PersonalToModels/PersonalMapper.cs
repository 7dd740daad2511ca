/*
 * Produces the flat, sorted list of merge models for a whole Personal. It combines an external and
 * an internal Personal through a KundeMapper, then post-processes every model. The constructor
 * replaces null inputs with empty Personal objects, so reading their Kunde never dereferences
 * null. MapLazy contributes no models of its own, so Map's result is only what the KundeMapper
 * returns, enriched with group labels and orders.
 */
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Merge.Constants;
using System.Linq;
using System;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
	internal class PersonalMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
	{
		private Personal _extern;
		private Personal _intern;
		private KundeMapper<IEnumerable<MergeModel>> _kundeMapper;

		internal PersonalMapper(Personal personalExtern, Personal personalIntern, IPersonalXsdDataProvider personalXsdDataProvider) : base(null, personalXsdDataProvider)
		{
			_extern = personalExtern;
			_intern = personalIntern;

			if (_extern == null)
			{
				_extern = new Personal();
			}

			if (_intern == null)
			{
				_intern = new Personal();
			}

			_kundeMapper = new KundeMapper<IEnumerable<MergeModel>>(ModelId, _extern.Kunde, _intern.Kunde, personalXsdDataProvider);
		}

		protected override string PersonalPropertyName
		{
			get
			{
				return "Personal";
			}
		}

		public override T Map()
		{
			List<MergeModel> models = MapLazy().ToList();
			models.AddRange(_kundeMapper.Map());

			foreach (MergeModel model in models)
			{
				// A model without an ImportName has its values cleared, to false for bool types
				// and to null otherwise. It is then locked: read-only, not acceptable and not
				// mergeable.
				if (string.IsNullOrWhiteSpace(model.ImportName))
				{
					if (model.Type == typeof(bool))
					{
						model.ValueIntern = false;
						model.ValueUse = false;
					}
					else
					{
						model.ValueIntern = null;
						model.ValueUse = null;
					}

					model.IsValueUseReadOnly = true;
					model.IsNotAccept = true;
					model.IsNotAcceptReadOnly = true;
					model.IsMergeable = false;
				}

				model.GroupLabel = Merge.Constants.Groups.GetLabel(model.GroupId);

				// A value of -1 marks an unset order, and only then is the group's default order
				// used. The item Order is filled only when the group has a label and the model has
				// a Name.
				if (model.GroupOrder == -1)
				{
					model.GroupOrder = Merge.Constants.Groups.GetOrder(model.GroupId);
				}

				if (!string.IsNullOrWhiteSpace(model.GroupLabel) && model.Order == -1 && !string.IsNullOrWhiteSpace(model.Name))
				{
					model.Order = Merge.Constants.Orders.GetOrder(model.GroupId, model.Name);
				}
			}

			// OrderBy is stable, so models with equal GroupOrder and Order keep the sequence the
			// KundeMapper produced.
			return (T)new List<MergeModel>(models.OrderBy(p => p.GroupOrder).ThenBy(p => p.Order)).AsEnumerable();
		}

		public override T MapLazy()
		{
			return (T)new List<MergeModel>().AsEnumerable();
		}
	}
}
