/*
 * Builds a PersonalKundeMandantArbeitnehmerVwl3 from merge models addressed by
 * "{ModelId}.{property}". MapLazy converts the text fields, the Sparbetrag decimal and both
 * payment dates, and sets each conversion's hasValue into the matching Specified flag. Map takes
 * that object and adds a Bankverbindung from a nested BankverbindungMapper over the same model
 * set. MapLazy alone skips the bank section.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal;

internal class Vwl3Mapper<T> : ModelsToPersonalMapper<T>
    where T : PersonalKundeMandantArbeitnehmerVwl3
{
    /// <summary>
    /// The constructor creates this mapper once from this ModelId and the same models, and each Map
    /// call reuses it.
    /// </summary>
    private BankverbindungMapper<BankverbindungCType> _bankverbindungMapper;

    internal Vwl3Mapper(
        string modelId,
        IEnumerable<MergeModel> models,
        IPersonalXsdDataProvider personalXsdDataProvider
    )
        : base(modelId, models, personalXsdDataProvider)
    {
        _bankverbindungMapper = new BankverbindungMapper<BankverbindungCType>(ModelId, models, personalXsdDataProvider);
    }

    protected override string PersonalPropertyName => "Vwl3";

    /// <summary>
    /// MapLazy runs first because it creates the object that then receives Bankverbindung. Without
    /// Map, that property stays unset.
    /// </summary>
    public override T Map()
    {
        var vwl = (PersonalKundeMandantArbeitnehmerVwl3)MapLazy();
        vwl.Bankverbindung = _bankverbindungMapper.Map();

        return (T)vwl;
    }

    public override T MapLazy()
    {
        var vwl = new PersonalKundeMandantArbeitnehmerVwl3();

        MergeModel model = null;

        //
        // Empfaenger
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(vwl.Empfaenger)))).SingleOrDefault();
        if (model != null)
        {
            vwl.Empfaenger = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Vertragsnummer
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(vwl.Vertragsnummer)))).SingleOrDefault();
        if (model != null)
        {
            vwl.Vertragsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Sparbetrag
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(vwl.Sparbetrag)))).SingleOrDefault();
        if (model != null)
        {
            // SparbetragSpecified is true only when ToNullableDecimal reports a value, and a model
            // that is present but has no converted amount leaves it false.
            vwl.Sparbetrag = model.ValueUse.ToNullableDecimal(out var hasValue);
            vwl.SparbetragSpecified = hasValue;
            model = null;
        }

        //
        // Zahlungsbeginn
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(vwl.Zahlungsbeginn)))).SingleOrDefault();
        if (model != null)
        {
            vwl.Zahlungsbeginn = model.ValueUse.ToNullableDateTime(out var hasValue);
            vwl.ZahlungsbeginnSpecified = hasValue;
            model = null;
        }

        //
        // Zahlungsende
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(vwl.Zahlungsende)))).SingleOrDefault();
        if (model != null)
        {
            // Zahlungsende is independent of Zahlungsbeginn, and no ordering between the two dates
            // is checked here.
            vwl.Zahlungsende = model.ValueUse.ToNullableDateTime(out var hasValue);
            vwl.ZahlungsendeSpecified = hasValue;
            model = null;
        }

        // The cast succeeds only when T is PersonalKundeMandantArbeitnehmerVwl3 itself.
        return (T)vwl;
    }
}
