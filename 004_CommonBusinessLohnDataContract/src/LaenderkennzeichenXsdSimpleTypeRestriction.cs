/*
 * Builds lookup data for a country-code XSD enumeration by joining two sources: the enumeration
 * facets of the parent simple type, whose annotation text supplies a state name, and a
 * semicolon-separated CSV file, which supplies the numeric key and nationality for each code
 * currently in force. The constructor reads the CSV once per instance into a DataTable.
 * GetLaenderkennzeichenList does the join and rebuilds the list from Enumerations on every call.
 * The lookup getters and TryParse methods all go through it, so they return null, the unknown key
 * or false when the facets are missing or empty.
 */
using Addison.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;

namespace Common.Business.Lohn.Data.Contract
{
    /// <summary>
    /// Each instance holds its own copy of the CSV table, so the file is read once for every
    /// restriction that is created.
    /// </summary>
    public class LaenderkennzeichenXsdSimpleTypeRestriction : XsdSimpleTypeRestriction
    {
        /// <summary>
        /// The path is the configured ProgDrive value plus import\lohn\staatsan.csv, and it is
        /// built when the instance is created, before the constructor body runs.
        /// </summary>
        private string _csvDatei = System.IO.Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.ProgDrive), "import", "lohn", "staatsan.csv");
        /// <summary>
        /// Has the columns Schlüssel, Kürzel and Staatsangehörigkeit. Map filters on Kürzel and
        /// reads the other two. When the table has no rows, every entry gets a null nationality and
        /// key.
        /// </summary>
        private DataTable _schluesselMap = new DataTable();

        public LaenderkennzeichenXsdSimpleTypeRestriction(XsdSimpleType parent) : base(parent)
        {
            if (_schluesselMap.Columns.Count == 0)
            {
                _schluesselMap.Columns.Add("Schlüssel", typeof(string));
                _schluesselMap.Columns.Add("Kürzel", typeof(string));
                _schluesselMap.Columns.Add("Staatsangehörigkeit", typeof(string));

                // A missing file is not an error: the table keeps its columns but gets no rows.
                if (File.Exists(_csvDatei))
                {
                    FileStream fileStream = new FileStream(_csvDatei, FileMode.Open, FileAccess.Read);
                    if (fileStream.CanRead)
                    {
                        CultureInfo myCInfo = new CultureInfo("de-DE");
                        // The current time is read once, so every row is checked against the same
                        // instant.
                        DateTime time = DateTime.Now;
                        using (StreamReader sr = new StreamReader(fileStream, Encoding.Default))
                        {
                            while (!sr.EndOfStream)
                            {
                                string zl = sr.ReadLine();
                                if (zl != null)
                                {
                                    string[] cols = zl.Split(';');
                                    DateTime gueltigBis, gueltigAb;
                                    // A row needs at least 11 fields. Field 7 is valid-from and
                                    // field 8 valid-until, both in dd.MM.yyyy. The row is kept
                                    // only when valid-from <= now <= valid-until, both ends
                                    // inclusive. Short lines and lines with unparsable dates are
                                    // skipped silently, and a row whose valid-until lies in the
                                    // past is dropped.
                                    if (cols.Length >= 11
                                        && DateTime.TryParseExact(cols[8], "dd.MM.yyyy", myCInfo, DateTimeStyles.None, out gueltigBis) && gueltigBis >= time
                                        && DateTime.TryParseExact(cols[7], "dd.MM.yyyy", myCInfo, DateTimeStyles.None, out gueltigAb) && gueltigAb <= time)
                                    {
                                        // Keys are left-padded to three digits, for example 4
                                        // becomes 004 and 85 becomes 085. Longer keys stay as they
                                        // are.
                                        if (cols[0].Length < 3)
                                        {
                                            cols[0] = cols[0].PadLeft(3, '0');
                                        }
                                        // Stores the key (field 0), the code (field 4) and the
                                        // nationality (field 1). Several rows for the same code
                                        // can be added; Map then uses the first.
                                        _schluesselMap.Rows.Add(cols[0], cols[4], cols[1]);
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Returns null for missing or empty facets without consulting the base. Only the
        /// Geburtsland element of the country-code simple type gets its own map; everything else
        /// falls through to base.GetEnumerations.
        /// </summary>
        public override IDictionary<string, string> GetEnumerations()
        {
            if (Enumerations == null)
            {
                return null;
            }

            if (Enumerations.Count() == 0)
            {
                return null;
            }

            // The chain must be: this restriction, then an XsdSimpleType named like
            // LaenderkennzeichenSType (ignoring case), then an XsdElement with a non-blank name.
            if (Parent != null && Parent is XsdSimpleType && ((XsdSimpleType)Parent).Parent != null)
            {
                if (!String.IsNullOrWhiteSpace(((XsdSimpleType)Parent).Name) && ((XsdSimpleType)Parent).Name.Equals(typeof(LaenderkennzeichenSType).Name, StringComparison.OrdinalIgnoreCase))
                {
                    if (((XsdSimpleType)Parent).Parent is XsdElement && !String .IsNullOrWhiteSpace(((XsdElement)((XsdSimpleType)Parent).Parent).Name))
                    {
                        IEnumerable<Laenderkennzeichen> laenderList = GetLaenderkennzeichenList();

                        if (laenderList != null && laenderList.Count() > 0)
                        {
                            // Other elements of this type, or an empty joined list, fall through
                            // to the base result.
                            if (((XsdElement)((XsdSimpleType)Parent).Parent).Name.Equals("Geburtsland", StringComparison.OrdinalIgnoreCase))
                            {
                                IDictionary<string, string> result = new Dictionary<string, string>();
                                foreach (var item in laenderList)
                                {
                                    // The key is the enum member name from ToString. The value is
                                    // the state name from the annotation, which is null when no
                                    // Staat…Gebiet text was found.
                                    KeyValuePair<string, string> map = new KeyValuePair<string, string>(item.Value.ToString(), item.Staat);

                                    // When two entries share a code, the first wins and later ones
                                    // are skipped instead of throwing.
                                    if (!result.ContainsKey(map.Key))
                                    {
                                        result.Add(map);
                                    }
                                }
                                return result;
                            }
                        }
                    }
                }
            }
            return base.GetEnumerations();
        }

        /// <summary>
        /// Returns the first entry with the given code. Returns null when the facets are missing or
        /// nothing matches. Every call rebuilds the full list.
        /// </summary>
        public Laenderkennzeichen GetLaenderkennzeichen(LaenderkennzeichenSType value)
        {
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return null;
            }
            if (list.Count() == 0)
            {
                return null;
            }
            return list.Where(p => p.Value == value).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when Enumerations is null or empty. When facets exist but none qualify, it
        /// returns an empty list instead, so callers check both cases.
        /// </summary>
        public IEnumerable<Laenderkennzeichen> GetLaenderkennzeichenList()
        {
            if(Enumerations == null)
            {
                return null;
            }
            if(Enumerations.Count() == 0)
            {
                return null;
            }
            List<Laenderkennzeichen> result = new List<Laenderkennzeichen>();
            foreach (XsdFacet item in Enumerations)
            {
                LaenderkennzeichenSType valueSType;
                // Enum.IsDefined with a string compares member names case-sensitively. Only facet
                // values spelled exactly like a member therefore pass, even though TryParse
                // ignores case.
                if (Enum.IsDefined(typeof(LaenderkennzeichenSType), item.Value) && Enum.TryParse<LaenderkennzeichenSType>(item.Value, true, out valueSType))
                {
                    // Facets without any non-blank documentation text are left out of the list
                    // entirely, so their codes cannot be looked up or parsed.
                    if (item.Annotation != null && item.Annotation.Documentations != null && item.Annotation.Documentations.Count() > 0)
                    {
                        IEnumerable<string> documentations = item.Annotation.Documentations.Select(p => p.Text).Where(p => !String.IsNullOrWhiteSpace(p));
                        if(documentations != null && documentations.Count() > 0)
                        {
                            result.Add(Map(valueSType, documentations));
                        }
                    }
                }
            }
            return result;
        }

        public string GetLaenderschluessel(LaenderkennzeichenSType value)
        {
            Laenderkennzeichen item = GetLaenderkennzeichen(value);
            if(item == null)
            {
                return null;
            }
            return item.Laenderschluessel;
        }

        /// <summary>
        /// Returns LaenderschluesselUnknown instead of null when no entry matches.
        /// </summary>
        public int GetLaenderschluesselAsInt(LaenderkennzeichenSType value)
        {
            Laenderkennzeichen item = GetLaenderkennzeichen(value);
            if (item == null)
            {
                return Laenderkennzeichen.LaenderschluesselUnknown;
            }
            return item.LaenderschluesselAsInt;
        }

        /// <summary>
        /// This is a lazy projection in facet order. It yields null keys for codes that had no
        /// current CSV row.
        /// </summary>
        public IEnumerable<string> GetLaenderschluesselList()
        {
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return null;
            }
            if (list.Count() == 0)
            {
                return null;
            }
            return list.Select(p => p.Laenderschluessel);
        }

        public string GetStaat(LaenderkennzeichenSType value)
        {
            Laenderkennzeichen item = GetLaenderkennzeichen(value);
            if (item == null)
            {
                return null;
            }
            return item.Staat;
        }

        public IEnumerable<string> GetStaaten()
        {
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return null;
            }
            if (list.Count() == 0)
            {
                return null;
            }
            return list.Select(p => p.Staat);
        }

        public string GetStaatsangehoerigkeit(LaenderkennzeichenSType value)
        {
            Laenderkennzeichen item = GetLaenderkennzeichen(value);
            if (item == null)
            {
                return null;
            }
            return item.Staatsangehoerigkeit;
        }

        public IEnumerable<string> GetStaatsangehoerigkeiten()
        {
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return null;
            }
            if (list.Count() == 0)
            {
                return null;
            }
            return list.Select(p => p.Staatsangehoerigkeit);
        }

        /// <summary>
        /// On any failure, result is LaenderkennzeichenSType.Item and the method returns false. The
        /// text goes through int.TryParse, so "004" and "4" both become 4 and match the same entry.
        /// </summary>
        public bool TryParseLaenderschluessel(string laenderschluessel, out LaenderkennzeichenSType result)
        {
            result = LaenderkennzeichenSType.Item;
            if (String.IsNullOrWhiteSpace(laenderschluessel))
            {
                return false;
            }
            int laenderschluesselInt;
            if (int.TryParse(laenderschluessel, out laenderschluesselInt))
            {
                return TryParseLaenderschluessel(laenderschluesselInt, out result);
            }
            return false;
        }

        /// <summary>
        /// Compares against each entry's LaenderschluesselAsInt and takes the first match.
        /// </summary>
        public bool TryParseLaenderschluessel(int laenderschluessel, out LaenderkennzeichenSType result)
        {
            result = LaenderkennzeichenSType.Item;
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return false;
            }
            if (list.Count() == 0)
            {
                return false;
            }
            Laenderkennzeichen laenderkennzeichen = list.Where(p => p.LaenderschluesselAsInt == laenderschluessel).FirstOrDefault();
            if (laenderkennzeichen == null)
            {
                return false;
            }
            result = laenderkennzeichen.Value;
            return true;
        }

        /// <summary>
        /// Uses a case-insensitive ordinal compare against the annotation state name. Entries with
        /// a blank state never match.
        /// </summary>
        public bool TryParseStaat(string staat, out LaenderkennzeichenSType result)
        {
            result = LaenderkennzeichenSType.Item;
            if (String.IsNullOrWhiteSpace(staat))
            {
                return false;
            }
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return false;
            }
            if (list.Count() == 0)
            {
                return false;
            }
            Laenderkennzeichen laenderkennzeichen = list.Where(p => !String.IsNullOrWhiteSpace(p.Staat) && p.Staat.Equals(staat, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (laenderkennzeichen == null)
            {
                return false;
            }
            result = laenderkennzeichen.Value;
            return true;
        }

        /// <summary>
        /// Works like TryParseStaat but compares against the CSV nationality, so it finds only
        /// codes that had a current CSV row.
        /// </summary>
        public bool TryParseStaatsangehoerigkeit(string staatsangehoerigkeit, out LaenderkennzeichenSType result)
        {
            result = LaenderkennzeichenSType.Item;
            if (String.IsNullOrWhiteSpace(staatsangehoerigkeit))
            {
                return false;
            }
            IEnumerable<Laenderkennzeichen> list = GetLaenderkennzeichenList();
            if (list == null)
            {
                return false;
            }
            if (list.Count() == 0)
            {
                return false;
            }
            Laenderkennzeichen laenderkennzeichen = list.Where(p => !String.IsNullOrWhiteSpace(p.Staatsangehoerigkeit) && p.Staatsangehoerigkeit.Equals(staatsangehoerigkeit, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (laenderkennzeichen == null)
            {
                return false;
            }
            result = laenderkennzeichen.Value;
            return true;
        }

        /// <summary>
        /// Builds one entry from a facet value and its documentation texts. Returns null only for
        /// null or empty documentations, which GetLaenderkennzeichenList never passes.
        /// </summary>
        private Laenderkennzeichen Map(LaenderkennzeichenSType value, IEnumerable<string> documentations)
        {
            if (documentations == null)
            {
                return null;
            }
            if (documentations.Count() == 0)
            {
                return null;
            }
            string staat = null; string sa = null; string schlusel = null;
            foreach (var item in documentations)
            {
                if (!String.IsNullOrWhiteSpace(item))
                {
                    // Each text must split on '=' into exactly two non-empty parts. Text with a
                    // second '=' or an empty side is ignored.
                    string[] docs = item.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    if (docs != null && docs.Count() == 2)
                    {
                        string key = docs[0].Trim();
                        string sk = docs[1].Trim();
                        // The key is matched by the prefix Staat and the suffix Gebiet, ignoring
                        // case, so "Staat/Gebiet = X" sets staat to X. A later matching text
                        // overwrites an earlier one.
                        if (key.StartsWith("Staat", StringComparison.OrdinalIgnoreCase) && key.EndsWith("Gebiet", StringComparison.OrdinalIgnoreCase))
                        {
                            staat = sk;
                        }
                    }
                }
            }
            // This is a DataTable.Select filter such as Kürzel = 'ABC' for a member named ABC. The
            // CSV code in field 4 must match the enum member name for the lookup to find a row.
            string query = "Kürzel = '" + Enum.GetName(typeof(LaenderkennzeichenSType), value) + "'";
            DataRow[] temp = _schluesselMap.Select(query);
            // With several rows for one code, the first in file order is used. With none, the
            // nationality and key stay null.
            if (temp.Length > 0)
            {
                sa = temp[0]["Staatsangehörigkeit"].ToString();
                schlusel = temp[0]["Schlüssel"].ToString();
            }
            return new Laenderkennzeichen(value, staat, sa, schlusel);
        }
    }

}
