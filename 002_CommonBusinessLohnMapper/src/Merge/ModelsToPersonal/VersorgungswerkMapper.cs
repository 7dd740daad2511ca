/*
 * Fills a KasseCType with Betriebsnummer and Nummer from merge models. It selects each model by
 * the Id "{ModelId}.{property}" and passes its ValueUse through IsNullOrWhiteSpaceToEmpty. Its
 * mapping logic matches the other KasseCType mapper, and only PersonalPropertyName differs.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Extension;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal;

internal class VersorgungswerkMapper<T> : ModelsToPersonalMapper<T>
    where T : KasseCType
{
    internal VersorgungswerkMapper(
        string modelId,
        IEnumerable<MergeModel> models,
        IPersonalXsdDataProvider personalXsdDataProvider
    )
        : base(modelId, models, personalXsdDataProvider)
    {
    }

    protected override string PersonalPropertyName => "Versorgungswerk";

    /// <summary>
    /// Map and MapLazy return the same object, because this type has no nested mappers to add.
    /// </summary>
    public override T Map()
    {
        return MapLazy();
    }

    public override T MapLazy()
    {
        var versorgungswerk = new KasseCType();

        MergeModel model = null;

        //
        // Betriebsnummer
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(versorgungswerk.Betriebsnummer)))).SingleOrDefault();
        if (model != null)
        {
            versorgungswerk.Betriebsnummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        //
        // Nummer
        model = Models.Where(p => p != null && p.Id.Equals(string.Format("{0}.{1}", ModelId, nameof(versorgungswerk.Nummer)))).SingleOrDefault();
        if (model != null)
        {
            versorgungswerk.Nummer = model.ValueUse.IsNullOrWhiteSpaceToEmpty();
            model = null;
        }

        // The cast holds only when T is KasseCType, because a derived T cannot be produced from
        // this base instance.
        return (T)versorgungswerk;
    }
}
