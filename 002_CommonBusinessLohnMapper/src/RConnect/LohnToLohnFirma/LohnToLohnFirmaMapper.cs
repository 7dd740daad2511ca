/*
 * Abstract base for mappers that turn payroll data of one IMandant and ILohnFirma into results for
 * a given billing month. The constructor checks its required inputs and stores them. Subclasses
 * reach the mandant, company and month through protected properties and read the license and
 * sub-feature list from protected fields. Subclasses also implement Map and MapLazy themselves.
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
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
    internal abstract class LohnToLohnFirmaMapper<T> : IMapper<T>
    {
        private ILohnFirmaXsdDataProvider _lohnFirmaXsdDataProvider;
        private IMandant _mandant;
        private ILohnFirma _firma;
        protected DateTime _abrechnungsMonat;
        protected PredefinedLicense? _feature;
        protected List<PredefinedFeature> _teilFeatures;

        public abstract T Map();

        public abstract T MapLazy();

        #region Constructor

        internal LohnToLohnFirmaMapper(
            IMandant mandant,
            ILohnFirma firma,
            DateTime abrechnungsMonat,
            PredefinedLicense? feature,
            List<PredefinedFeature> teilFeatures,
            ILohnFirmaXsdDataProvider lohnFirmaXsdDataProvider)
            : base()
        {
            // Checks run in the order provider, mandant, firma, so when several are null the
            // exception names the provider.
            if (lohnFirmaXsdDataProvider == null)
            {
                throw new ArgumentNullException("lohnFirmaXsdDataProvider");
            }
            _lohnFirmaXsdDataProvider = lohnFirmaXsdDataProvider;

            if (mandant == null)
            {
                throw new ArgumentNullException("mandant");
            }
            _mandant = mandant;

            if (firma == null)
            {
                throw new ArgumentNullException("firma");
            }
            _firma = firma;

            // Month, license and sub-features are stored without checks; _feature and
            // _teilFeatures may be null.
            _abrechnungsMonat = abrechnungsMonat;
            _feature = feature;
            _teilFeatures = teilFeatures;
        }

        #endregion Constructor

        #region Properties

        protected IMandant Mandant
        {
            get { return _mandant; }
        }

        protected ILohnFirma Firma
        {
            get { return _firma; }
        }

        protected DateTime Abrechnungsmonat
        {
            get { return _abrechnungsMonat; }
        }

        #endregion Properties
    }
}
