/*
 * Base for mappers that build a T from stored data: the constructor throws ArgumentNullException
 * on a null data provider and keeps it for subclasses, which must implement Map and MapLazy.
 */
using System;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Mapper.Contract;

namespace Common.Business.Lohn.Mapper
{
    internal abstract class Mapper<T> : IMapper<T>
    {
        internal Mapper(IPersonalXsdDataProvider personalXsdDataProvider)
        {
            if (personalXsdDataProvider == null)
                throw new ArgumentNullException("personalXsdDataProvider");

            PersonalXsdDataProvider = personalXsdDataProvider;
        }

        protected IPersonalXsdDataProvider PersonalXsdDataProvider { get; }

        public abstract T Map();

        public abstract T MapLazy();
    }
}
