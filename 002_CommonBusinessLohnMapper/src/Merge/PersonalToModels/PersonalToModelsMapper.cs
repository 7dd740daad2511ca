/*
 * Abstract base for the mappers that turn personal data into merge entries; it adds no members and
 * passes the model id and XSD data provider to MergeMapper.
 */
using Common.Business.Lohn.Data.Contract.Models;

namespace Common.Business.Lohn.Mapper.Merge.PersonalToModels
{
    using Common.Business.Lohn.Data.Provider.Contract;

    internal abstract class PersonalToModelsMapper<T> : MergeMapper<T>
    {
        #region methods

        internal PersonalToModelsMapper(string modelId, IPersonalXsdDataProvider personalXsdDataProvider) : base(modelId, personalXsdDataProvider)
        {
        }

        #endregion
    }
}
