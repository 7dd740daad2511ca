/*
 * Builds nine merge entries for the severe-disability data of a payroll account, each pairing the
 * external and internal values of one field, all in group Soz11. Three enum fields are converted
 * by GetEnumerationText, two string fields are passed as they are, and four date fields go to
 * ToObject with their Specified flags. The constructor replaces missing records with empty ones,
 * so MapLazy, which Map forwards to, can read every property directly and builds a new list on
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    internal class
        SchwerbehinderungMapper<T> : PersonalToModelsMapper<T> where T : IEnumerable<MergeModel>
    {
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung _extern;
        private PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung _intern;

        internal SchwerbehinderungMapper(string modelId,
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungExtern,
            PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung schwerbehinderungIntern,
            IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
            _extern = schwerbehinderungExtern;
            _intern = schwerbehinderungIntern;

            // A null record on either side becomes a new empty instance; without this, each
            // property read in MapLazy would throw NullReferenceException.
            if (_extern == null) _extern = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

            if (_intern == null) _intern = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();
        }

        /// <summary>
        /// No entry below refers to this name: each schema lookup uses the one-argument overload
        /// with the bare element name.
        /// </summary>
        protected override string PersonalPropertyName => "Schwerbehinderung";

        public override T Map() => MapLazy();

        /// <summary>
        /// The List is cast to T, which succeeds only for a T that List&lt;MergeModel&gt; converts
        /// to, such as IEnumerable&lt;MergeModel&gt;; any other T throws InvalidCastException at
        /// run time.
        /// </summary>
        public override T MapLazy() => (T)new List<MergeModel>
        {
            // nameof(_extern.SbPersonengruppe) is the compile-time constant "SbPersonengruppe",
            // the same as nameof on the type's property. The intern call and the schema lookup
            // therefore use the identical element name, and nothing is read from _extern to
            // produce it.
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbPersonengruppe)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbPersonengruppe), "SchBePersgruppe",
                typeof(SBPersonengruppeSType), Constants.Groups.GroupIdSoz11, "Personengruppe",
                GetEnumerationText(nameof(_extern.SbPersonengruppe),
                    _extern.SbPersonengruppe.ToValue(_extern.SbPersonengruppeSpecified)),
                GetEnumerationText(nameof(_intern.SbPersonengruppe),
                    _intern.SbPersonengruppe.ToValue(_intern.SbPersonengruppeSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbPersonengruppe))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbWochenarbeitszeit)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbWochenarbeitszeit),
                "SchBeWoArbeitz", typeof(SBWochenarbeitszeitSType), Constants.Groups.GroupIdSoz11, "Wochenarbeitszeit",
                GetEnumerationText(nameof(_extern.SbWochenarbeitszeit),
                    _extern.SbWochenarbeitszeit.ToValue(_extern.SbWochenarbeitszeitSpecified)),
                GetEnumerationText(nameof(_intern.SbWochenarbeitszeit),
                    _intern.SbWochenarbeitszeit.ToValue(_intern.SbWochenarbeitszeitSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbWochenarbeitszeit))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.Dienststelle)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.Dienststelle), "SchBeDienststel",
                typeof(DienststelleSType), Constants.Groups.GroupIdSoz11, "Dienststelle",
                GetEnumerationText(nameof(_extern.Dienststelle),
                    _extern.Dienststelle.ToValue(_extern.DienststelleSpecified)),
                GetEnumerationText(nameof(_intern.Dienststelle),
                    _intern.Dienststelle.ToValue(_intern.DienststelleSpecified)),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.Dienststelle))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.DienststelleSitz)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.DienststelleSitz), "SchBeSitz",
                typeof(string), Constants.Groups.GroupIdSoz11, "Sitz", _extern.DienststelleSitz, _intern.DienststelleSitz,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.DienststelleSitz))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.Aktenzeichen)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.Aktenzeichen), "SchBeAktzeichen",
                typeof(string), Constants.Groups.GroupIdSoz11, "Aktenzeichen", _extern.Aktenzeichen, _intern.Aktenzeichen,
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.Aktenzeichen))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbGueltigAb)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbGueltigAb), "SchBeGueltigAb",
                typeof(DateTime), Constants.Groups.GroupIdSoz11, "Gültig ab", _extern.SbGueltigAb.ToObject(_extern.SbGueltigAbSpecified),
                _intern.SbGueltigAb.ToObject(_intern.SbGueltigAbSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbGueltigAb))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbGueltigBis)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbGueltigBis), "SchBeGueltigBis",
                typeof(DateTime), Constants.Groups.GroupIdSoz11, "Gültig bis", _extern.SbGueltigBis.ToObject(_extern.SbGueltigBisSpecified),
                _intern.SbGueltigBis.ToObject(_intern.SbGueltigBisSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbGueltigBis))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbAusbildungsbeginn)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbAusbildungsbeginn),
                "SchBeAusbBeginn", typeof(DateTime), Constants.Groups.GroupIdSoz11, "Ausbildungsbeginn",
                _extern.SbAusbildungsbeginn.ToObject(_extern.SbAusbildungsbeginnSpecified),
                _intern.SbAusbildungsbeginn.ToObject(_intern.SbAusbildungsbeginnSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbAusbildungsbeginn))),
            new MergeModel(
                $"{ModelId}.{nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbAusbildungsende)}",
                nameof(PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung.SbAusbildungsende), "SchBeAusbEnde",
                typeof(DateTime), Constants.Groups.GroupIdSoz11, "Ausbildungsende", _extern.SbAusbildungsende.ToObject(_extern.SbAusbildungsendeSpecified),
                _intern.SbAusbildungsende.ToObject(_intern.SbAusbildungsendeSpecified),
                PersonalXsdDataProvider.FindSimpleTypeByElementName(nameof(_extern.SbAusbildungsende)))
        }.AsEnumerable();
    }
}
