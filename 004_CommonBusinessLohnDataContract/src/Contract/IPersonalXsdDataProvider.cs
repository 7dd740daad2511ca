namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert die Elemente und Typen des Personal-Schemas.
    /// </summary>
    public interface IPersonalXsdDataProvider : IXsdDataProvider
    {
    }
}
