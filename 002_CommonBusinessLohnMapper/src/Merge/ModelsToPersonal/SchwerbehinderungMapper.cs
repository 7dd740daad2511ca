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
        var personal = new PersonalKundeMandantArbeitnehmerLohnkontoSchwerbehinderung();

        MergeModel model = null;

        //
        // SbPersonengruppe
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbPersonengruppe)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbPersonengruppe = GetEnumerationValue(model).ToEnum<SBPersonengruppeSType>(out var hasValue);
            personal.SbPersonengruppeSpecified = hasValue;
            model = null;
        }

        //
        // SbWochenarbeitszeit
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbWochenarbeitszeit)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbWochenarbeitszeit = GetEnumerationValue(model).ToEnum<SBWochenarbeitszeitSType>(out var hasValue);
            personal.SbWochenarbeitszeitSpecified = hasValue;
            model = null;
        }

        //
        // Dienststelle
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Dienststelle)))).SingleOrDefault();
        if (model != null)
        {
            personal.Dienststelle = GetEnumerationValue(model).ToEnum<DienststelleSType>(out var hasValue);
            personal.DienststelleSpecified = hasValue;
            model = null;
        }

        //
        // DienststelleSitz
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.DienststelleSitz)))).SingleOrDefault();
        if (model != null)
        {
            personal.DienststelleSitz = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Aktenzeichen
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Aktenzeichen)))).SingleOrDefault();
        if (model != null)
        {
            personal.Aktenzeichen = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // SbGueltigAb
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbGueltigAb)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbGueltigAb = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.SbGueltigAbSpecified = hasValue;
            model = null;
        }

        //
        // SbGueltigBis
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbGueltigBis)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbGueltigBis = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.SbGueltigBisSpecified = hasValue;
            model = null;
        }

        //
        // SbAusbildungsbeginn
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbAusbildungsbeginn)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbAusbildungsbeginn = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.SbAusbildungsbeginnSpecified = hasValue;
            model = null;
        }

        //
        // SbAusbildungsende
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.SbAusbildungsende)))).SingleOrDefault();
        if (model != null)
        {
            personal.SbAusbildungsende = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.SbAusbildungsendeSpecified = hasValue;
            model = null;
        }

        return (T)(object)personal;
    }
}
