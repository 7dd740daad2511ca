namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert die Elemente und Typen des LohnFirma-Schemas.
    /// </summary>
    public interface ILohnFirmaXsdDataProvider : IXsdDataProvider
    {
    }
}
