/*
 * Converts field values between the German-formatted text of the payroll, typed enums, dates and
 * numbers, and the objects of the comparison model. The readers ToEnum, ToNullableDateTime,
 * ToNullableDecimal and ToNullableBoolean take a typed value or text and report through success
 * whether it could be read. The import text writers are built on them and return null for anything
 * unreadable. Enum codes come from XmlEnum attributes, and country codes also go through the
 * simple type that the personnel schema provider returns for an element.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Provider.Contract;

namespace Common.Business.Lohn.Data.Extension
{
    /// <summary>
    /// Umwandlungen zwischen den Werten des Lohns (deutsch formatierter Text), des Portals (Personal) und des Abgleichs (MergeModel).
    /// </summary>
    public static class LohnExtensions
    {
        /// <summary>
        /// Shared German culture for parsing and formatting: comma as decimal separator, dot as
        /// group separator.
        /// </summary>
        private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");
        /// <summary>
        /// Tried in this order by TryParseExact before the general German parse, so "5.3.2020" and
        /// "20200305" both give 5 March 2020.
        /// </summary>
        private static readonly string[] Datumsformate = { "dd.MM.yyyy", "d.M.yyyy", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "dd.MM.yyyy HH:mm:ss" };

        #region Objekte für den Abgleich

        /// <summary>
        /// Der Wert, wenn er angegeben ist, sonst null.
        /// </summary>
        public static object ToObject<TV>(this TV? value, bool specified) where TV : struct
        {
            // An unspecified value gives null even when the nullable holds something.
            return specified && value.HasValue ? (object)value.Value : null;
        }

        /// <summary>
        /// Der Text des Staates zum Länderkennzeichen, wie ihn das Schema für das Element nennt.
        /// </summary>
        public static object ToObject(this LaenderkennzeichenSType value, string elementName, IPersonalXsdDataProvider provider, bool specified)
        {
            if (!specified || provider == null)
                return null;

            // The enum is first turned into its schema code, then the simple type of the element
            // gives its text; null when no simple type is found.
            return provider.FindSimpleTypeByElementName(elementName)?.GetEnumerationText(value.ToValue(true));
        }

        /// <summary>
        /// Der Code des Enum-Wertes im Schema (XmlEnum-Name, sonst der Name); null, wenn er nicht angegeben ist.
        /// </summary>
        public static string ToValue<TE>(this TE value, bool specified) where TE : struct, Enum
        {
            if (!specified)
                return null;

            // The XmlEnum attribute sits on the enum member's field: AvSchluesselSType.Item1 gives
            // "1", AuszahlungsartSType.BANK has none and gives "BANK", an undefined value gives
            // its number as text.
            var field = typeof(TE).GetField(value.ToString());
            var xmlEnum = field?.GetCustomAttributes(typeof(XmlEnumAttribute), false).OfType<XmlEnumAttribute>().FirstOrDefault();
            return xmlEnum != null ? xmlEnum.Name : value.ToString();
        }

        public static string ToValue<TE>(this TE? value, bool specified) where TE : struct, Enum
        {
            // A null nullable gives null even when specified is true.
            return value.HasValue ? value.Value.ToValue(specified) : null;
        }

        public static object ToUIntObject(this string value)
        {
            // NumberStyles.None forbids sign and separators, so " 42 " gives 42u after trimming,
            // while "-1" or "1.000" give null.
            return uint.TryParse(value?.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint result) ? (object)result : null;
        }

        #endregion

        #region Texte für den Import

        public static string IsNullOrWhiteSpaceToEmpty(this object value)
        {
            if (value == null)
                return string.Empty;

            // Non-text values are formatted in German, e.g. 1.5m becomes "1,5"; whitespace-only
            // text also becomes empty.
            var text = value as string ?? Convert.ToString(value, Deutsch);
            return string.IsNullOrWhiteSpace(text) ? string.Empty : text;
        }

        /// <summary>
        /// Abrechnungsmonat als "MM.yyyy".
        /// </summary>
        public static string ToYearMonthString(this DateTime? value)
        {
            return value?.ToString("MM.yyyy", Deutsch);
        }

        /// <summary>
        /// "1" für ja, "0" für nein, sonst null.
        /// </summary>
        public static string ToBitString(this object value)
        {
            // success is false for anything unrecognized, null included, so the result is null and
            // Value is not read.
            var result = value.ToNullableBoolean(out bool success);
            return success ? (result.Value ? "1" : "0") : null;
        }

        public static string ToDateString(this object value)
        {
            return value.ToNullableDateTime(out bool success)?.ToString("dd.MM.yyyy", Deutsch);
        }

        public static string ToDecimalString(this object value)
        {
            // "1.234,5" gives "1234,50"; "1.5" has no comma, fails the German parse and is read
            // invariantly as 1.5, giving "1,50"; likewise "1.000" gives "1,00".
            return value.ToNullableDecimal(out bool success)?.ToString("0.00", Deutsch);
        }

        public static string ToDecimalString3(this object value)
        {
            return value.ToNullableDecimal(out bool success)?.ToString("0.000", Deutsch);
        }

        public static string ToUIntString(this object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case string text:
                    // Text is normalized, e.g. "007" gives "7"; a sign or separator gives null.
                    return uint.TryParse(text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint result) ? result.ToString(CultureInfo.InvariantCulture) : null;
                case byte _:
                case ushort _:
                case uint _:
                case ulong _:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                case short _:
                case int _:
                case long _:
                    // Signed integers pass only when not negative; any other type, such as decimal
                    // or double, falls to null.
                    return Convert.ToInt64(value) < 0 ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        #endregion

        #region Werte aus Lohn und Abgleich

        /// <summary>
        /// Der Enum-Wert zum Namen, zum XmlEnum-Code oder zur Zahl; nicht gefunden oder leer: default, success = false.
        /// </summary>
        public static TE ToEnum<TE>(this object value, out bool success) where TE : struct, Enum
        {
            success = false;
            if (value is TE enumValue)
            {
                success = true;
                return enumValue;
            }

            var text = value == null ? null : Convert.ToString(value, Deutsch).Trim();
            // Empty text returns default(TE), value 0 (Item in these enums), with success false.
            if (string.IsNullOrEmpty(text))
                return default(TE);

            // The member name is matched case-insensitively before the XmlEnum code, so for
            // AvSchluesselSType "1" gives Item1 through its code, not the member whose number is
            // 1.
            var name = Enum.GetNames(typeof(TE)).FirstOrDefault(p => p.Equals(text, StringComparison.OrdinalIgnoreCase))
                ?? FindByXmlEnum<TE>(text);
            if (name != null)
            {
                success = true;
                return (TE)Enum.Parse(typeof(TE), name);
            }

            // Last resort is the underlying number: for AvSchluesselSType "3" matches no name or
            // code, and 3 is the value of Item2, so Item2 is returned; an undefined number fails.
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
            {
                var numberValue = (TE)Enum.ToObject(typeof(TE), number);
                if (Enum.IsDefined(typeof(TE), numberValue))
                {
                    success = true;
                    return numberValue;
                }
            }

            return default(TE);
        }

        /// <summary>
        /// Der Enum-Wert zum XmlEnum-Code, sonst wie <see cref="ToEnum{TE}(object, out bool)"/>.
        /// </summary>
        public static TE ToEnumByXmlEnumAttribute<TE>(this string value, out bool success) where TE : struct, Enum
        {
            // The XmlEnum code is tried before the member name, the reverse of ToEnum; blank text
            // goes straight to ToEnum, which then fails.
            var name = string.IsNullOrWhiteSpace(value) ? null : FindByXmlEnum<TE>(value.Trim());
            if (name != null)
            {
                success = true;
                return (TE)Enum.Parse(typeof(TE), name);
            }

            return value.ToEnum<TE>(out success);
        }

        private static string FindByXmlEnum<TE>(string code)
        {
            // IsLiteral keeps the enum members and skips the instance field value__; codes compare
            // exactly and case-sensitively, and the first member in declaration order wins.
            return typeof(TE).GetFields().Where(p => p.IsLiteral)
                .FirstOrDefault(p => p.GetCustomAttributes(typeof(XmlEnumAttribute), false).OfType<XmlEnumAttribute>().Any(a => a.Name == code))?.Name;
        }

        public static DateTime? ToNullableDateTime(this object value, out bool success)
        {
            success = false;
            if (value is DateTime date)
            {
                // DateTime.MinValue counts as no date, with success false.
                success = date != DateTime.MinValue;
                return success ? (DateTime?)date : null;
            }

            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
                return null;

            text = text.Trim();
            if (DateTime.TryParseExact(text, Datumsformate, Deutsch, DateTimeStyles.None, out DateTime result) ||
                DateTime.TryParse(text, Deutsch, DateTimeStyles.None, out result))
            {
                success = true;
                return result;
            }

            return null;
        }

        public static decimal? ToNullableDecimal(this object value, out bool success)
        {
            success = false;
            switch (value)
            {
                case null:
                    return null;
                case decimal number:
                    success = true;
                    return number;
                case string text:
                    if (string.IsNullOrWhiteSpace(text))
                        return null;
                    // Ohne Komma ist ein Punkt kein Tausenderpunkt, sondern der Dezimalpunkt eines invarianten Textes.
                    if (decimal.TryParse(text.Trim(), text.Contains(",") ? NumberStyles.Number : NumberStyles.Number & ~NumberStyles.AllowThousands, Deutsch, out decimal result) ||
                        decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out result))
                    {
                        success = true;
                        return result;
                    }
                    return null;
                // Other numeric primitives convert directly, e.g. int 5 gives 5m; a double outside
                // the decimal range, or NaN, makes ToDecimal throw OverflowException.
                case IConvertible convertible when !(value is bool) && !(value is DateTime) && !(value is char):
                    success = true;
                    return convertible.ToDecimal(CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Ja/Nein aus bool oder Text ("1", "true", "j", "ja", … / "0", "false", "n", "nein", …).
        /// </summary>
        public static bool? ToNullableBoolean(this object value, out bool success)
        {
            success = false;
            if (value is bool flag)
            {
                success = true;
                return flag;
            }

            // Only bool and text are read, case-insensitively after trimming; an int 1 or null
            // falls to default and gives null.
            switch ((value as string)?.Trim().ToLowerInvariant())
            {
                case "1":
                case "-1":
                case "true":
                case "j":
                case "ja":
                case "y":
                case "yes":
                case "x":
                    success = true;
                    return true;
                case "0":
                case "false":
                case "n":
                case "nein":
                case "no":
                    success = true;
                    return false;
                default:
                    return null;
            }
        }

        #endregion

        #region Länderkennzeichen und Geburtsdatum

        /// <summary>
        /// Das Länderkennzeichen zum Text des Staates (oder zum Code) im Schema des Elements.
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSType(this object value, string elementName, IPersonalXsdDataProvider provider, out bool success)
        {
            success = false;
            if (value is LaenderkennzeichenSType laenderkennzeichen)
            {
                success = true;
                return laenderkennzeichen;
            }

            // Values that are neither this enum nor non-empty text give Item with success false.
            var text = (value as string)?.Trim();
            if (string.IsNullOrEmpty(text))
                return LaenderkennzeichenSType.Item;

            var simpleType = provider?.FindSimpleTypeByElementName(elementName);
            // The restriction of the element's simple type gets the first try at reading the text
            // as a state.
            if (simpleType?.Restriction is LaenderkennzeichenXsdSimpleTypeRestriction restriction && restriction.TryParseStaat(text, out LaenderkennzeichenSType result))
            {
                success = true;
                return result;
            }

            // Otherwise the schema maps the text to its enumeration value if it knows one, else
            // the raw text is kept, and ToEnum reads it as name, code or number; without a
            // provider only the raw text is tried.
            return (simpleType?.GetEnumerationValue(text) ?? text).ToEnum<LaenderkennzeichenSType>(out success);
        }

        /// <summary>
        /// Das Länderkennzeichen zum Länderschlüssel des Lohns (staatsan.csv).
        /// </summary>
        public static LaenderkennzeichenSType ToLaenderkennzeichenSTypeFromLaenderschluessel(this string value, string elementName, IPersonalXsdDataProvider provider, out bool success)
        {
            success = false;
            // Without a country restriction for the element, or with blank input, the result is
            // Item and success stays false.
            var restriction = provider?.FindSimpleTypeByElementName(elementName)?.Restriction as LaenderkennzeichenXsdSimpleTypeRestriction;
            if (restriction == null || string.IsNullOrWhiteSpace(value))
                return LaenderkennzeichenSType.Item;

            success = restriction.TryParseLaenderschluessel(value.Trim(), out LaenderkennzeichenSType result);
            return result;
        }

        /// <summary>
        /// Hat der Text die Form T.M.JJJJ (Tag und Monat dürfen 0 sein: unbekannt)?
        /// </summary>
        public static bool IsValidDate(this string value)
        {
            // Only the shape is checked: "0.0.1970" and "31.2.2020" match, "1.1.70" and
            // "2020-03-05" do not; ranges are checked in ToGeburtsdatum.
            return value != null && Regex.IsMatch(value.Trim(), @"^\d{1,2}\.\d{1,2}\.\d{4}$");
        }

        /// <summary>
        /// Das Geburtsdatum; ein unbekannter Tag oder Monat (0) wird zum 1.
        /// </summary>
        public static DateTime? ToGeburtsdatum(this string value, out bool success)
        {
            success = false;
            // Other forms, such as "1970-03-05", still go through the general date reader.
            if (!value.IsValidDate())
                return value.ToNullableDateTime(out success);

            // int.Parse cannot fail here because the pattern allows only digits; the parts are
            // day, month and year.
            var teile = value.Trim().Split('.').Select(int.Parse).ToArray();
            // Month 0 is checked against January: "0.0.1970" passes, "31.2.2020" fails because
            // February 2020 has 29 days, and year 0 fails; failures give null with success false.
            if (teile[2] < 1 || teile[1] > 12 || teile[0] > DateTime.DaysInMonth(teile[2], Math.Max(teile[1], 1)))
                return null;

            success = true;
            // Zeros are raised to 1, so "0.0.1970" becomes 1 January 1970 and "15.0.1970" becomes
            // 15 January 1970.
            return new DateTime(teile[2], Math.Max(teile[1], 1), Math.Max(teile[0], 1));
        }

        #endregion
    }
}
