/*
 * Builds mapper objects for five conversions: Lohn data to a Personal model tree, merge models to
 * Import records, merge models to Personal, a pair of Personal objects to merge models, and Lohn
 * data to LohnFirma. The caller picks the conversion by calling the matching method and picks the
 * target by the generic type argument. Each call constructs a new mapper from the arguments given
 * and keeps nothing afterwards. Every method holds its own static lock while it constructs, so
 * calls to one method run one at a time while calls to different methods do not block each other.
 */
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Factory
{
    /// <summary>
    /// No state apart from the lock objects and no caching, so two calls with identical arguments
    /// return two distinct mapper instances.
    /// </summary>
    public static class MapperFactory
    {
        /// <summary>
        /// One lock object per factory method, each used only by that method; a single shared
        /// object would make all five methods wait on each other.
        /// </summary>
        private static readonly object _LockObjectLohnToPersonal = new object();
        private static readonly object _LockObjectModelsToImport = new object();
        private static readonly object _LockObjectModelsToPersonal = new object();
        private static readonly object _LockObjectPersonalToModels = new object();
        private static readonly object _LockObjectLohnToLohnFirma = new object();

        /// <summary>
        /// Chooses the mapper by exact type identity of T. A subclass or interface of a listed
        /// model type fails every test and reaches the final return null, so callers must check the
        /// result. Example: T = PersonalKundeMandantArbeitnehmerLohnkontoName matches only the
        /// NameMapper branch, which is constructed and cast to IMapper&lt;T&gt;. The cast always
        /// succeeds because the mapper's type argument is the same type as T.
        /// </summary>
        public static IMapper<T> CreateLohnToPersonalMapper<T>(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            // The whole chain of type tests and the chosen mapper's constructor run inside the
            // lock, so a slow constructor holds up every other caller of this method.
            lock (_LockObjectLohnToPersonal)
            {
                // create process model mapper:

                if (typeof(T).Equals(typeof(Personal)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.PersonalMapper<Personal>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKunde)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.KundeMapper<PersonalKunde>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandant)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.MandantMapper<PersonalKundeMandant>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmer)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.ArbeitnehmerMapper<PersonalKundeMandantArbeitnehmer>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkonto)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.LohnkontoMapper<PersonalKundeMandantArbeitnehmerLohnkonto>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.GeburtsdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoGeburtsdaten>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoName)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.NameMapper<PersonalKundeMandantArbeitnehmerLohnkontoName>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.SteuerdatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSteuerdaten>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSvDaten)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.SvDatenMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDaten>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.ArbeitszeitMapper<PersonalKundeMandantArbeitnehmerLohnkontoArbeitszeit>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoUrlaub)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.UrlaubMapper<PersonalKundeMandantArbeitnehmerLohnkontoUrlaub>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.KrankenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenKrankenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.PflegeversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenPflegeversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.RentenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenRentenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.SchwerbehinderungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerVwl1)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.Vwl1Mapper<PersonalKundeMandantArbeitnehmerVwl1>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerVwl2)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.Vwl2Mapper<PersonalKundeMandantArbeitnehmerVwl2>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerVwl3)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.Vwl3Mapper<PersonalKundeMandantArbeitnehmerVwl3>(mandant, personal, personalVersion, personalXsdDataProvider);

                if (typeof(T).Equals(typeof(PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.ArbeitslosenversicherungMapper<PersonalKundeMandantArbeitnehmerLohnkontoSvDatenArbeitslosenversicherung>(mandant, personal, personalVersion, personalXsdDataProvider);

                // This is the only branch whose target is a sequence. T must be exactly
                // IEnumerable of the Stundenlohn model, so passing List or an array of that model
                // as T fails the test and returns null.
                if (typeof(T).Equals(typeof(IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>)))
                    return (IMapper<T>)new RConnect.LohnToPersonal.StundenlohnMapper<IEnumerable<PersonalKundeMandantArbeitnehmerLohnkontoStundenlohn>>(mandant, personal, personalVersion, personalXsdDataProvider);

                // no mapper found return null:
                return null;
            } // lock
        }

        /// <summary>
        /// No type dispatch here. Any T that satisfies the IEnumerable&lt;Import&gt; constraint
        /// gets an ImportMapper&lt;T&gt;, and all six arguments, including the nullable
        /// abrechnungsMonat, are handed over unchanged.
        /// </summary>
        public static IMapper<T> CreateModelsToImportMapper<T>(uint mandantenNr, string networkMemberId, DateTime? abrechnungsMonat, string sofortmeldung, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) where T : IEnumerable<Import>
        {
            lock (_LockObjectModelsToImport)
            {
                // create process model mapper:

                return new Merge.ModelsToLohnImport.ImportMapper<T>(mandantenNr, networkMemberId, abrechnungsMonat, sofortmeldung, models, personalXsdDataProvider);
            } // lock
        }

        /// <summary>
        /// Follows the same pass-through pattern, constrained to Personal or a subclass. The
        /// constructor receives mandantenNr, arbeitnehmerId, the nullable betreffBeginn and the
        /// merge models positionally.
        /// </summary>
        public static IMapper<T> CreateModelsToPersonalMapper<T>(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider) where T : Personal
        {
            lock (_LockObjectModelsToPersonal)
            {
                // create process model mapper:

                return new Merge.ModelsToPersonal.PersonalMapper<T>(mandantenNr, arbeitnehmerId, betreffBeginn, models, personalXsdDataProvider);
            } // lock
        }

        /// <summary>
        /// Hands both Personal objects to the mapper that produces merge models. Their order is
        /// significant: personalExtern goes first and personalIntern second, so swapping the
        /// arguments swaps their roles in the mapper.
        /// </summary>
        public static IMapper<T> CreatePersonalToModelsMapper<T>(Personal personalExtern, Personal personalIntern, IPersonalXsdDataProvider personalXsdDataProvider) where T : IEnumerable<MergeModel>
        {
            lock (_LockObjectPersonalToModels)
            {
                // create process model mapper:

                return new Merge.PersonalToModels.PersonalMapper<T>(personalExtern, personalIntern, personalXsdDataProvider);
            } // lock
        }

        /// <summary>
        /// Always constructs the LohnFirma mapper. The nullable feature and the teilFeatures list
        /// are passed on without being checked here.
        /// </summary>
        public static IMapper<LohnFirma> CreateLohnToLohnFirmaMapper<T>(IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, PredefinedLicense? feature, List<PredefinedFeature> teilFeatures, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            lock (_LockObjectLohnToLohnFirma)
            {
                // create process model mapper:

                return new RConnect.LohnToLohnFirma.LohnFirmaMapper<LohnFirma>(mandant, firma, abrechnungsMonat, feature, teilFeatures, firmaXsdDataProvider);
            } // lock
        }
    }
}
