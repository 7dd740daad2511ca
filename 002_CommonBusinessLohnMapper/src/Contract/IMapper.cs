namespace Common.Business.Lohn.Mapper.Contract
{
    /// <summary>
    /// Bildet ein Objekt ab.
    /// </summary>
    public interface IMapper<T>
    {
        /// <summary>
        /// Das ganze Objekt mit allen Unterobjekten.
        /// </summary>
        T Map();

        /// <summary>
        /// Nur die eigenen Felder dieser Ebene, ohne Unterobjekte.
        /// </summary>
        T MapLazy();
    }
}
