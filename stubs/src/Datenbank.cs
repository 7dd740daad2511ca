// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
// The payroll database is an XML file; every value that the stand-in hands back is read from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RConnect.Definitions
{
	/// <summary>Die Lohn-Datenbank (XML-Datei) des Stand-ins.</summary>
	internal class Datenbank
	{
		internal static readonly CultureInfo Kultur = new CultureInfo("de-DE");

		internal string Pfad { get; }
		internal XDocument Dokument { get; }

		internal Datenbank(string pfad)
		{
			Pfad = Path.GetFullPath(pfad);
			Dokument = XDocument.Load(Pfad);
		}

		internal string Ordner => Path.GetDirectoryName(Pfad);

		internal void Speichern() => Dokument.Save(Pfad);

		/// <summary>Die oberste Ebene der Datenbank.</summary>
		internal Knoten Wurzel => new Knoten(this, Dokument.Root);
	}

	/// <summary>Ein Eintrag der Datenbank: Werte stehen als Attribut oder als &lt;Wert Name="…"&gt;-Kind;
	/// fehlt ein Wert, gilt der des übergeordneten Eintrags (z. B. der Person für ihre Versionen).</summary>
	internal class Knoten : IDisposable
	{
		internal Datenbank Db { get; }
		internal XElement Element { get; }
		private readonly Knoten _uebergeordnet;

		internal Knoten(Datenbank db, XElement element, Knoten uebergeordnet = null)
		{
			Db = db;
			Element = element;
			_uebergeordnet = uebergeordnet;
		}

		internal IEnumerable<string> Werte(string name)
		{
			var werte = Element.Attributes().Where(a => a.Name.LocalName == name).Select(a => a.Value)
				.Concat(Element.Elements("Wert").Where(w => (string)w.Attribute("Name") == name).Select(w => w.Value)).ToList();
			return werte.Count == 0 && _uebergeordnet != null ? _uebergeordnet.Werte(name) : werte;
		}

		internal string Text(string name) => Werte(name).FirstOrDefault() ?? string.Empty;

		internal List<string> Liste(string name) => Werte(name).ToList();

		/// <summary>Wert eines Feldes; ein fehlender Zähler "Feld#0" ist 0.</summary>
		internal string Feldwert(string name)
		{
			string wert = Text(name);
			return wert == string.Empty && name.EndsWith("#0") ? "0" : wert;
		}

		internal bool Bool(string name)
		{
			string wert = Text(name).Trim();
			return wert == "1" || wert.Equals("true", StringComparison.OrdinalIgnoreCase) || wert.Equals("J", StringComparison.OrdinalIgnoreCase);
		}

		internal int Int(string name) => int.TryParse(Text(name), NumberStyles.Integer, Datenbank.Kultur, out int wert) ? wert : 0;

		internal double Zahl(string name) => double.TryParse(Text(name), NumberStyles.Number, Datenbank.Kultur, out double wert) ? wert : 0;

		internal DateTime Datum(string name) => DateTime.TryParse(Text(name), Datenbank.Kultur, DateTimeStyles.None, out DateTime wert) ? wert : DateTime.MinValue;

		internal IEnumerable<XElement> Kinder(string name) => Element.Elements(name);

		/// <summary>Die Einträge dieses Namens unter diesem Eintrag.</summary>
		internal IEnumerable<Knoten> Eintraege(string name) => Kinder(name).Select(e => new Knoten(Db, e));

		/// <summary>Der erste Eintrag dieses Namens, dessen Wert <paramref name="schluessel"/> gleich <paramref name="wert"/> ist; sonst null.</summary>
		internal XElement Eintrag(string name, string schluessel, object wert) =>
			Eintraege(name).FirstOrDefault(e => e.Text(schluessel) == Convert.ToString(wert, CultureInfo.InvariantCulture))?.Element;

		public void Dispose()
		{
		}
	}
}
