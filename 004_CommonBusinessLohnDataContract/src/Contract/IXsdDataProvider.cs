using Common.Business.Lohn.Data.Contract;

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
        XsdComplexType FindComplexTypeByName(string complexTypeName);

        /// <summary>
        /// Sucht das Element mit dem Namen.
        /// </summary>
        XsdElement FindElementByName(string elementName);

        /// <summary>
        /// Liefert den einfachen Typ des Elements; null, wenn es das Element nicht gibt oder es komplex ist.
        /// </summary>
        XsdSimpleType FindSimpleTypeByElementName(string elementName);

        /// <summary>
        /// Liefert den einfachen Typ des Elements oder, wenn es keinen hat, den seines Kind-Elements <paramref name="simpleTypeName"/>.
        /// </summary>
        XsdSimpleType FindSimpleTypeByElementName(string elementName, string simpleTypeName);

        /// <summary>
        /// Sucht den einfachen Typ mit dem Namen.
        /// </summary>
        XsdSimpleType FindSimpleTypeByName(string simpleTypeName);
    }
}
