/*
 * Abstract base for mappers that turn merge models into import entries; it adds nothing and passes
 * model id, models and provider on to ModelsMergeMapper.
 */
using System.Collections.Generic;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToLohnImport
{
    internal abstract class ModelsToImportMapper<T> : ModelsMergeMapper<T>
    {
        internal ModelsToImportMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
          : base(modelId, models, personalXsdDataProvider)
        {
        }
    }
}
