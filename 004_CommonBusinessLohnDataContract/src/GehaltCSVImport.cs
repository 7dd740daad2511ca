/*
 * Reads a semicolon-separated salary file into Gehalt records collected in a GehaltErfassung.
 * CreateFromCsv skips the header line and splits each later line into fields with a regex. It
 * strips surrounding quotes from each field and converts the fields by position: member id, wage
 * type id, wage type number, valid-from date, unit, amount and an optional pay period. Lines with
 * fewer than six fields are skipped, but a field that fails conversion aborts the whole import.
 * Gehalt holds only plain values, and empty fields keep their defaults: null for the ids and
 * GueltigAb, 0 for the numbers.
 */
namespace Common.Business.Lohn.Data.Contract
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    ///     Datenobjekt für Gehalt.
    /// </summary>
    public class Gehalt
    {
        /// <summary>
        ///     Erstellt eine neue Instanz der <see cref="Gehalt" />-Klasse.
        /// </summary>
        public Gehalt()
        {
        }

        /// <summary>
        ///     Gets or sets the Network Member ID.
        /// </summary>
        public string NetworkMemberId { get; set; }

        /// <summary>
        ///     Gets or sets the LohnartID.
        /// </summary>
        public string LohnartId { get; set; }

        /// <summary>
        ///     Gets or sets die Lohnart.
        /// </summary>
        public int Lohnart { get; set; }

        /// <summary>
        ///     Gets or sets Gueltig ab.
        /// </summary>
        public DateTime? GueltigAb { get; set; }

        /// <summary>
        ///     Gets or sets Einheit.
        /// </summary>
        public int Einheit { get; set; }

        /// <summary>
        ///     Gets or sets Betrag.
        /// </summary>
        public decimal Betrag { get; set; }

        /// <summary>
        ///     Gets or sets Zahlperiode.
        /// </summary>
        public int Zahlperiode { get; set; }
    }

    /// <summary>
    ///     Gehalt Erfassung.
    /// </summary>
    public class GehaltErfassung
    {
        /// <summary>
        /// Erzeugt Objekte aus CSV Datei.
        /// </summary>
        /// <param name="path">Path zu der csv Datei.</param>
        /// <returns>Liste mit Gehalt.</returns>
        public static GehaltErfassung CreateFromCsv(string path)
        {
            // A blank path or a missing file yields null rather than an exception or an empty
            // result, so callers must check for null.
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            if (!File.Exists(path))
            {
                return null;
            }

            var gehaltErfassung = new GehaltErfassung();
            using (var reader = new StreamReader(path))
            {
                // Each match is one field: either a quoted run, which may hold semicolons and
                // doubled quotes, or plain text up to the next semicolon. The lookbehind ties
                // every match to the line start or a separator, so "7;\"A;B\";;5" gives four
                // matches: 7, "A;B" with its quotes, an empty field and 5.
                var r = new Regex("(?<=^|;)(\"(?:[^\"]|\"\")*\"|[^;]*)");
                var r2 = new Regex("\".*\"");

                // The first line is treated as a header and discarded; an empty file produces no
                // records because the second read returns null.
                var line = reader.ReadLine(); // erste zeile überspringen.
                line = reader.ReadLine();
                while (line != null)
                {
                    var colCol = r.Matches(line);
                    // Shorter lines are dropped without error, including blank ones, which yield a
                    // single empty match.
                    if (colCol.Count >= 6)
                    {
                        try
                        {
                            var gehalt = new Gehalt();
                            var index = 0;

                            // Mitarbeiter Nummer
                            var temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                // Only the outer quote pair is removed; doubled quotes inside the
                                // field stay as read.
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (0 < temp.Length)
                            {
                                gehalt.NetworkMemberId = temp;
                            }

                            // Lohnart ID
                            temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (0 < temp.Length)
                            {
                                gehalt.LohnartId = temp;
                            }

                            // Lohnart Nummer
                            temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (0 < temp.Length)
                            {
                                // This conversion and the unit and pay period ones use the current
                                // culture, unlike the date and amount, which use the invariant
                                // culture.
                                gehalt.Lohnart = Convert.ToInt32(temp);
                            }

                            // Gültig ab
                            temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (!string.IsNullOrEmpty(temp))
                            {
                                // With the invariant culture, a slash-separated date is read month
                                // first.
                                gehalt.GueltigAb = Convert.ToDateTime(temp, CultureInfo.InvariantCulture);
                            }

                            // Einheit
                            temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (0 < temp.Length)
                            {
                                gehalt.Einheit = Convert.ToInt32(temp);
                            }

                            // Betrag
                            temp = colCol[index++].Value;
                            if (r2.IsMatch(temp))
                            {
                                temp = temp.Substring(1, temp.Length - 2);
                            }

                            if (0 < temp.Length)
                            {
                                // With the invariant culture the decimal separator is a dot, so
                                // "1500.50" becomes 1500.50m.
                                gehalt.Betrag = Convert.ToDecimal(temp, CultureInfo.InvariantCulture);
                            }

                            // The seventh field is optional, and any fields after it are ignored.
                            if (colCol.Count > 6)
                            {
                                // Zahlperiode
                                temp = colCol[index++].Value;
                                if (r2.IsMatch(temp))
                                {
                                    temp = temp.Substring(1, temp.Length - 2);
                                }

                                if (0 < temp.Length)
                                {
                                    gehalt.Zahlperiode = Convert.ToInt32(temp);
                                }
                            }

                            gehaltErfassung.GehaltList.Add(gehalt);
                        }
                        catch (Exception ex)
                        {
                            // Any conversion failure becomes a FormatException naming the file and
                            // the raw line. Records read so far are lost because nothing is
                            // returned, and the using block still closes the reader.
                            throw new FormatException($"Ungültige Gehaltszeile in {path}: {line}", ex);
                        }
                    }

                    line = reader.ReadLine();
                }
            }

            return gehaltErfassung;
        }

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="GehaltErfassung" />-Klasse. 
        /// </summary>
        public GehaltErfassung()
        {
            // The list is created here so that CreateFromCsv can add records directly to a fresh
            // instance.
            this.GehaltList = new List<Gehalt>();
        }

        /// <summary>
        /// Gets or sets die Gehaltliste.
        /// </summary>
        public List<Gehalt> GehaltList { get; set; }
    }
}
