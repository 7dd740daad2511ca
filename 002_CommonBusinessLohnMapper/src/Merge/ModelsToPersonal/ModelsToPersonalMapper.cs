/*
 * Abstract base for the mappers that turn merge models into Personal objects; it only forwards
 * modelId, models and the data provider to ModelsMergeMapper.
 */
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using System.Collections.Generic;

namespace Common.Business.Lohn.Mapper.Merge.ModelsToPersonal
{
    internal abstract class ModelsToPersonalMapper<T> 
        : ModelsMergeMapper<T>
    {
        internal ModelsToPersonalMapper(string modelId, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
            : base(modelId, models, personalXsdDataProvider)
        {

        }
    }
}
