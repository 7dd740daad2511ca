/*
 * Immutable record pairing a LaenderkennzeichenSType value with three strings, and keeping the
 * Laenderschluessel text also as an int.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Common.Business.Lohn.Data.Contract
{
    public class Laenderkennzeichen
    {
        public const int LaenderschluesselUnknown = -1;

        public Laenderkennzeichen(LaenderkennzeichenSType value, string staat, string staatsangehoerigkeit, string laenderschluessel)
        {
            this.Value = value;
            this.Staat = staat;
            this.Staatsangehoerigkeit = staatsangehoerigkeit;
            this.Laenderschluessel = laenderschluessel;
            // TryParse fails on null, blank, non-numeric or out-of-range text, which then becomes
            // LaenderschluesselUnknown (-1) instead of throwing; "007" parses to 7.
            if (int.TryParse(laenderschluessel, out int laenderschluessel1))
                this.LaenderschluesselAsInt = laenderschluessel1;
            else
                this.LaenderschluesselAsInt = LaenderschluesselUnknown;
        }

        public string Laenderschluessel { get; }

        public int LaenderschluesselAsInt { get; }

        public string Staat { get; }

        public string Staatsangehoerigkeit { get; }

        public LaenderkennzeichenSType Value { get; }
    }
}
