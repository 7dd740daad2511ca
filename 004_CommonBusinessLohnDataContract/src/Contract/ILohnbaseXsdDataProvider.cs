namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert die Elemente und Typen des Lohnbase-Schemas.
    /// </summary>
    public interface ILohnbaseXsdDataProvider : IXsdDataProvider
    {
    }
}
