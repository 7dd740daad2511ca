using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal;

internal class Vwl2Mapper<T> : ModelsToPersonalMapper<T>
    where T : PersonalKundeMandantArbeitnehmerVwl2
{
    private BankverbindungMapper<BankverbindungCType> _bankverbindungMapper;

    internal Vwl2Mapper(
        string modelId,
        IEnumerable<MergeModel> models,
        IPersonalXsdDataProvider personalXsdDataProvider
    )
        : base(modelId, models, personalXsdDataProvider)
    {
        _bankverbindungMapper = new BankverbindungMapper<BankverbindungCType>(ModelId, models, personalXsdDataProvider);
    }

    protected override string PersonalPropertyName => "Vwl2";

    public override T Map()
    {
        var personal = (PersonalKundeMandantArbeitnehmerVwl2)(object)MapLazy();
        personal.Bankverbindung = _bankverbindungMapper.Map();

        return (T)(object)personal;
    }

    public override T MapLazy()
    {
        var personal = new PersonalKundeMandantArbeitnehmerVwl2();

        MergeModel model = null;

        //
        // Empfaenger
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Empfaenger)))).SingleOrDefault();
        if (model != null)
        {
            personal.Empfaenger = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Vertragsnummer
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Vertragsnummer)))).SingleOrDefault();
        if (model != null)
        {
            personal.Vertragsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Sparbetrag
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Sparbetrag)))).SingleOrDefault();
        if (model != null)
        {
            personal.Sparbetrag = model.ValueUse.ToNullableDecimal(out var hasValue);
            personal.SparbetragSpecified = hasValue;
            model = null;
        }

        //
        // Zahlungsbeginn
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Zahlungsbeginn)))).SingleOrDefault();
        if (model != null)
        {
            personal.Zahlungsbeginn = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.ZahlungsbeginnSpecified = hasValue;
            model = null;
        }

        //
        // Zahlungsende
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(personal.Zahlungsende)))).SingleOrDefault();
        if (model != null)
        {
            personal.Zahlungsende = model.ValueUse.ToNullableDateTime(out var hasValue);
            personal.ZahlungsendeSpecified = hasValue;
            model = null;
        }

        return (T)(object)personal;
    }
}
