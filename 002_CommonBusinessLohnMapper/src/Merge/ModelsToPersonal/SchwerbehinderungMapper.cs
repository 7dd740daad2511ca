/*
 * Builds a PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung from merge models, with one
 * Id lookup of the form "{ModelId}.{property}" per property. Enumeration properties go through the
 * base GetEnumerationValue and then ToEnum, dates go through ToNullableDateTime, and text goes
 * through IsNullOrWhiteSpaceToEmpty. For enum and date properties, the matching Specified flag is
 * taken from the conversion's hasValue output. A property without a matching model keeps its
 * constructed default, and Map returns exactly what MapLazy builds.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal;

internal class SchwerbehinderungMapper<T> : ModelsToPersonalMapper<T>
    where T : PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung
{
    internal SchwerbehinderungMapper(
        string modelId,
        IEnumerable<MergeModel> models,
        IPersonalXsdDataProvider personalXsdDataProvider
    )
        : base(modelId, models, personalXsdDataProvider)
    {
    }

    protected override string PersonalPropertyName => "Schwerbehinderung";

    public override T Map()
    {
        return MapLazy();
    }

    public override T MapLazy()
    {
        var schwerbehinderung = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

        MergeModel model = null;

        //
        // SbPersonengruppe
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbPersonengruppe)))).SingleOrDefault();
        if (model != null)
        {
            // The raw model is first resolved by GetEnumerationValue and then converted. The
            // Specified flag copies hasValue, so it reflects the conversion result and not merely
            // that a model was found.
            schwerbehinderung.SbPersonengruppe = GetEnumerationValue(model).ToEnum<SBPersonengruppeSType>(out var hasValue);
            schwerbehinderung.SbPersonengruppeSpecified = hasValue;
            model = null;
        }

        //
        // SbWochenarbeitszeit
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbWochenarbeitszeit)))).SingleOrDefault();
        if (model != null)
        {
            // This uses the same two-step resolve-then-convert pattern as SbPersonengruppe, but
            // with a different target enum type.
            schwerbehinderung.SbWochenarbeitszeit = GetEnumerationValue(model).ToEnum<SBWochenarbeitszeitSType>(out var hasValue);
            schwerbehinderung.SbWochenarbeitszeitSpecified = hasValue;
            model = null;
        }

        //
        // Dienststelle
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.Dienststelle)))).SingleOrDefault();
        if (model != null)
        {
            schwerbehinderung.Dienststelle = GetEnumerationValue(model).ToEnum<DienststelleSType>(out var hasValue);
            schwerbehinderung.DienststelleSpecified = hasValue;
            model = null;
        }

        //
        // DienststelleSitz
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.DienststelleSitz)))).SingleOrDefault();
        if (model != null)
        {
            // Text properties carry no Specified flag, so any found model assigns a value here,
            // whatever its content.
            schwerbehinderung.DienststelleSitz = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Aktenzeichen
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.Aktenzeichen)))).SingleOrDefault();
        if (model != null)
        {
            schwerbehinderung.Aktenzeichen = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // SbGueltigAb
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbGueltigAb)))).SingleOrDefault();
        if (model != null)
        {
            // Dates follow the enum pattern: SbGueltigAbSpecified is true only when
            // ToNullableDateTime reports a value through hasValue.
            schwerbehinderung.SbGueltigAb = model.ValueUse.ToNullableDateTime(out var hasValue);
            schwerbehinderung.SbGueltigAbSpecified = hasValue;
            model = null;
        }

        //
        // SbGueltigBis
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbGueltigBis)))).SingleOrDefault();
        if (model != null)
        {
            schwerbehinderung.SbGueltigBis = model.ValueUse.ToNullableDateTime(out var hasValue);
            schwerbehinderung.SbGueltigBisSpecified = hasValue;
            model = null;
        }

        //
        // SbAusbildungsbeginn
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbAusbildungsbeginn)))).SingleOrDefault();
        if (model != null)
        {
            // Each date field is paired with its own flag, so a found SbAusbildungsbeginn never
            // affects SbAusbildungsende or its flag.
            schwerbehinderung.SbAusbildungsbeginn = model.ValueUse.ToNullableDateTime(out var hasValue);
            schwerbehinderung.SbAusbildungsbeginnSpecified = hasValue;
            model = null;
        }

        //
        // SbAusbildungsende
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(schwerbehinderung.SbAusbildungsende)))).SingleOrDefault();
        if (model != null)
        {
            schwerbehinderung.SbAusbildungsende = model.ValueUse.ToNullableDateTime(out var hasValue);
            schwerbehinderung.SbAusbildungsendeSpecified = hasValue;
            model = null;
        }

        // The cast works only when T is this exact type, because the object created above is the
        // base type.
        return (T)schwerbehinderung;
    }
}
