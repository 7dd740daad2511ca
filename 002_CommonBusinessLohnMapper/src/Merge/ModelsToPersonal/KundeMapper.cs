using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    /// <summary>
    /// Mapper für <see cref="PersonalKunde">
    /// </summary>
    /// <typeparam name="T">Mandant</typeparam>
    internal class KundeMapper<T> : ModelsToPersonalMapper<T> where T : PersonalKunde
    {
        #region Member (1)

        private MandantMapper<PersonalKundeMandant> _mandantMapper;

        #endregion

        #region Konstruktor (1)

        /// <summary>
        /// Standard.ctor
        /// </summary>
        /// <param name="modelId">Id des Models zum Mappen</param>
        /// <param name="mandantenNr">Wert der Mandanten-Nummer</param>
        /// <param name="arbeitnehmerId">Wert der ArbeitnehmerId</param>
        /// <param name="betreffBeginn">Betreff-Beginn des Datums</param>
        /// <param name="models">Zu mappende Werte</param>
        internal KundeMapper(uint mandantenNr, string arbeitnehmerId, DateTime? betreffBeginn, string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        {
            // The Mandant mapper is created once, here. It receives this mapper's ModelId and the
            // same models, so its lookups run on the same model set.
            _mandantMapper = new MandantMapper<PersonalKundeMandant>(mandantenNr, arbeitnehmerId, betreffBeginn, this.ModelId, models, personalXsdDataProvider);
        }

        #endregion

        #region Eigenschaft (1)

        /// <summary>
        /// Name der Eigenschaft in <see cref="PersonalKunde"/>
        /// </summary>
        protected override string PersonalPropertyName
        {
            get
            {
                return "Kunde";
            }
        }

        #endregion

        #region Methode (2)

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKunde"/> zurück.
        /// </summary>
        /// <returns><see cref="T"/></returns>
        public override T Map()
        {
            // MapLazy only yields an empty Kunde. Mandant is filled only here, so callers that
            // need the Mandant data must use Map.
            PersonalKunde kunde = (PersonalKunde)this.MapLazy();

            // Every call of Map reruns the Mandant mapping and assigns a freshly built array.
            kunde.Mandant = this._mandantMapper.MapToArray();

            return (T)kunde;
        }

        /// <summary>
        /// Mappt/konvertiert alle übergebenen <see cref="MergeModel"/> und liefert diese als <see cref="PersonalKunde"/> zurück.
        /// </summary>
        /// <returns><see cref="T"/></returns>
        public override T MapLazy()
        {
            // Kunde carries no mapped fields of its own, and a new instance is returned on every
            // call.
            return (T)new PersonalKunde();
        }

        #endregion
    }
}
