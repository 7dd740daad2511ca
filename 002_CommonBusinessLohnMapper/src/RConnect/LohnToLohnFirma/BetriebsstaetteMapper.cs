/*
 * Turns the numbered secondary business sites stored in the company data into a list of site
 * records. MapToList reads the count stored in the "BS_Name1#0" slot and walks the sites from 1 to
 * that count. Before each call to Map it sets the shared field _BetriebNr, so Map reads every
 * value under the "#n" key of that site. A site is kept only if it has no readable end date or its
 * end date is not before the billing month. Progress is raised once per site and once more at the
 * end.
 */
using System.Collections.Generic;
using Addison.Framework.Base;
using Common.Business.Lohn.Data.Contract;
using RConnect.Definitions.Lohn;
using System;

namespace Common.Business.Lohn.Mapper.RConnect.LohnToLohnFirma
{
    class BetriebsstaetteMapper<T> : LohnToLohnFirmaMapper<T> where T : LohnFirmaBetrieb
    {
        /// <summary>
        /// One-based number of the site being mapped. Only MapToList sets it, just before Map runs.
        /// If Map is called on its own, the field is still 0, so the "#0" keys are read.
        /// </summary>
        private int _BetriebNr;
        protected int BetriebNr
        {
            get { return _BetriebNr;}
        }

        internal BetriebsstaetteMapper(global::RConnect.Definitions.IMandant mandant, ILohnFirma firma, DateTime abrechnungsMonat, Common.Business.Lohn.Data.Provider.Contract.ILohnFirmaXsdDataProvider lohnFirmaXsdDataProvider)
            : base(mandant, firma, abrechnungsMonat, null, null, lohnFirmaXsdDataProvider)
        {
        }

        public override T Map()
        {
            return (T)this.MapLazy();
        }

        /// <summary>
        /// Every key gets the suffix "#" plus BetriebNr, so BetriebNr 2 reads "BS_Name1#2",
        /// "BS_Ort#2" and so on. Records built here are always marked as not the main site.
        /// </summary>
        public override T MapLazy()
        {
            var lohnfirmaBetrieb = new LohnFirmaBetrieb();
            lohnfirmaBetrieb.Name = this.Firma.GetDaten("BS_Name1#" + this.BetriebNr.ToString());
            lohnfirmaBetrieb.Betriebsnummer = Convert.ToString(Firma.GetDaten("BS_Betriebsnr#" + BetriebNr.ToString()));
            lohnfirmaBetrieb.Ort = Firma.GetDaten("BS_Ort#" + BetriebNr.ToString());
            DateTime gueltigBis = DateTime.MinValue;
            // If parsing fails, gueltigBis stays at MinValue and the end date is left unset. A
            // valid date is written in ISO form with its UTC offset.
            DateTime.TryParse(Firma.GetDaten("BS_GueltigBis#" + BetriebNr.ToString()), out gueltigBis);
            if (gueltigBis > DateTime.MinValue)
            {
                lohnfirmaBetrieb.GueltigBis = gueltigBis.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            lohnfirmaBetrieb.Bundesland = this.Firma.GetDaten("BS_Bundesland#" + BetriebNr.ToString());
            lohnfirmaBetrieb.isHauptbetriebSpecified = true;
            lohnfirmaBetrieb.isHauptbetrieb = false;
            return (T)lohnfirmaBetrieb;
        }

        internal List<LohnFirmaBetrieb> MapToList()
        {
            List<LohnFirmaBetrieb> ret = new List<LohnFirmaBetrieb>();
            // The "#0" slot is read as the number of sites. int.Parse throws if the value is not a
            // whole number, so a count of 0 or less returns an empty list.
            int anzBetriebe = int.Parse(this.Firma.GetDaten("BS_Name1#0"));
            if (anzBetriebe > 0)
            {
                ProgressEventArgs progress = new ProgressEventArgs(string.Empty, string.Empty, "Lesen der Betriebsstätten", 0, anzBetriebe);
                for (int index = 0; index < anzBetriebe; index++)
                {
                  // Site numbers start at 1 because slot 0 holds the count.
                  _BetriebNr = index + 1;
                  DateTime gueltigbis = DateTime.MinValue;
                  DateTime.TryParse(Firma.GetDaten("BS_GueltigBis#" + _BetriebNr.ToString()), out gueltigbis);
                  // An unparseable or missing end date keeps the site. A date on or after the
                  // billing month also keeps it. Only sites that ended before the billing month
                  // are skipped.
                  if(gueltigbis == DateTime.MinValue || gueltigbis >= _abrechnungsMonat)
                  {  
                    ret.Add((LohnFirmaBetrieb)this.Map());
                  }
                  ApplicationFactory.Application.OnRaiseProgress(this, progress);
                }
				// This extra raise with MaxCount 0 happens only when at least one site was
				// counted.
				progress.MaxCount = 0;
				ApplicationFactory.Application.OnRaiseProgress(this, progress);
            }
            return ret;
        }
    }
}
