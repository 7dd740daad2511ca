namespace Common.Business.Lohn.Data.Provider.Contract
{
    /// <summary>
    /// Liefert die Elemente und Typen eines XSD-Schemas.
    /// </summary>
    public interface IXsdDataProvider
    {
        /// <summary>
        /// Sucht den komplexen Typ mit dem Namen.
        /// </summary>
        Common.Business.Lohn.Data.Contract.XsdComplexType FindComplexTypeByName(string complexTypeName);

        /// <summary>
        /// Sucht das Element mit dem Namen.
        /// </summary>
        Common.Business.Lohn.Data.Contract.XsdElement FindElementByName(string elementName);

        /// <summary>
        /// Liefert den einfachen Typ des Elements; null, wenn es das Element nicht gibt oder es komplex ist.
        /// </summary>
        Common.Business.Lohn.Data.Contract.XsdSimpleType FindSimpleTypeByElementName(string elementName);

        /// <summary>
        /// Liefert den einfachen Typ des Elements oder, wenn es keinen hat, den seines Kind-Elements <paramref name="simpleTypeName"/>.
        /// </summary>
        Common.Business.Lohn.Data.Contract.XsdSimpleType FindSimpleTypeByElementName(string elementName, string simpleTypeName);

        /// <summary>
        /// Sucht den einfachen Typ mit dem Namen.
        /// </summary>
        Common.Business.Lohn.Data.Contract.XsdSimpleType FindSimpleTypeByName(string simpleTypeName);
    }
}
