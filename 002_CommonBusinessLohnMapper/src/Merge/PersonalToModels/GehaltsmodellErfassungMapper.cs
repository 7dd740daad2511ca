/*
 * Post-processes merge models for captured salary-model entries and returns them sorted for
 * display. Map takes the models from MapLazy, resets and locks those without an import name, and
 * fills group label, group order and order from the group and order constants. It then sorts by
 * group order and order. MapLazy itself yields no models here, so Map works only on what MapLazy
 * returns.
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
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class GehaltsmodellErfassungMapper<T> : PersonalToModelsMapper<T>
        where T : IEnumerable<MergeModel>
    {
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> _extern;
        private IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> _intern;

        #region Constructor

        /// <summary>
        /// Without a model path, ModelId is just "Personal".
        /// </summary>
        internal GehaltsmodellErfassungMapper(
            IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> erfassungExtern,
            IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> erfassungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : this(null, erfassungExtern, erfassungIntern, personalXsdDataProvider)
        {
        }

        internal GehaltsmodellErfassungMapper(
            string modelId,
            IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> erfassungExtern,
            IList<PersonalKundeMandantArbeitnehmerLohnkontoErfassung> erfassungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, personalXsdDataProvider)
        {
            _extern = erfassungExtern;
            _intern = erfassungIntern;
            // Null lists become empty lists, so both fields are never null afterwards.
            if (_extern == null)
            {
                _extern = new List<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>();
            }
            if (_intern == null)
            {
                _intern = new List<PersonalKundeMandantArbeitnehmerLohnkontoErfassung>();
            }
        }

        #endregion Constructor

        #region Properties

        protected override string PersonalPropertyName
        {
            get { return "Personal"; }
        }

        #endregion Properties

        #region Methoden

        public override T Map()
        {
            var list = MapLazy().ToList();

            foreach (var model in list)
            {
                // Wenn es den erfassten Wert vor der Zusammenführung nicht gab (nur für Änderungen interessant)
                // setzen wir den Wert auf den Standardwert.
                if (String.IsNullOrWhiteSpace(model.ImportName))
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
                    // Und nun wichtig: die Textsperre hoch setzen, damit die Übernahme sichtbar ist!
                    model.IsValueUseReadOnly = true;
                    model.IsNotAccept = true;
                    model.IsNotAcceptReadOnly = true;
                    model.IsMergeable = false;
                }

                // GroupLabel setzen
                model.GroupLabel = Merge.Constants.Groups.GetLabel(model.GroupId);
                // GroupOrder setzen
                if (model.GroupOrder == -1)
                {
                    model.GroupOrder = Merge.Constants.Groups.GetOrder(model.GroupId);
                }

                // Order setzen
                if (!String.IsNullOrWhiteSpace(model.GroupLabel) &&
                    model.Order == -1 &&
                    !String.IsNullOrWhiteSpace(model.Name))
                {
                    model.Order = Merge.Constants.Orders.GetOrder(model.GroupId, model.Name);
                }
            }

            // The sort runs only after all orders are filled. OrderBy is stable, so models with
            // equal group order and order keep MapLazy's sequence.
            return (T)(new List<MergeModel>(list.OrderBy(p => p.GroupOrder).ThenBy(p => p.Order))).AsEnumerable();
        }

        public override T MapLazy()
        {
            return (T)(new List<MergeModel>() { }.AsEnumerable());
        }

        #endregion Methoden
    }
}
