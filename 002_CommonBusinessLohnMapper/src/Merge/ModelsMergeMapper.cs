/*
 * Extends the merge mapper base with the collection of merge models a subclass works on. It also
 * adds a helper that turns a model's chosen value back into an enumeration value.
 */
extern alias UseAT;
extern alias UseCH;
extern alias UseDE;
extern alias UseLU;
extern alias UseOA;
extern alias UseOENB;
extern alias UseSofolohnLU;
using System;
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge
{
    internal abstract class ModelsMergeMapper<T> : MergeMapper<T>
    {
        private IEnumerable<MergeModel> _models;

        #region Constructor

        internal ModelsMergeMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            // A null collection is rejected here, so subclasses can enumerate Models without
            // checking for null.
            if (models == null)
            {
                throw new ArgumentNullException("models");
            }
            _models = models;
        }

        #endregion Constructor

        #region Properties

        protected IEnumerable<MergeModel> Models
        {
            get { return _models; }
        }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Prefers the model's own simple type and falls back to a lookup by its Name. A model with
        /// neither throws, while a lookup that finds no type yields null.
        /// </summary>
        protected string GetEnumerationValue(MergeModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            if (model.SimpleType != null)
            {
                return GetEnumerationValue(model.SimpleType, model.ValueUse);
            }
            if (!String.IsNullOrWhiteSpace(model.Name))
            {
                return GetEnumerationValue(model.Name, model.ValueUse);
            }

            throw new InvalidOperationException("Value cannot be determined");
        }

        #endregion Methoden
    }
}
