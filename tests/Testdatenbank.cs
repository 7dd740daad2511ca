/*
 * Writes a throwaway Lohn database, lohn.xml, into a fresh temp folder. E and W build its
 * elements, and Dispose removes the folder. Satz reads fixed-width fields from a line in order,
 * advancing Position.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Lohn.Tests
{
	/// <summary>Schreibt eine Lohn-Datenbank (XML-Datei des Stand-ins) in einen eigenen Ordner.</summary>
	internal sealed class Testdatenbank : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits with no dashes, so each instance gets its own folder.
		/// </summary>
		public string Ordner { get; } = Path.Combine(Path.GetTempPath(), "lohn-test-" + Guid.NewGuid().ToString("N"));
		public string Pfad => Path.Combine(Ordner, "lohn.xml");

		public Testdatenbank(params object[] inhalt)
		{
			Directory.CreateDirectory(Ordner);
			new XDocument(new XElement("Lohndatenbank", inhalt)).Save(Pfad);
		}

		/// <summary>Ein Element mit Werten: Attribute, wo der Name es zulässt, sonst &lt;Wert Name="…"&gt;.</summary>
		public static XElement E(string name, object werte, params object[] kinder)
		{
			var element = new XElement(name, kinder);
			// Null werte adds no attributes. Otherwise each public property becomes an attribute.
			foreach (var p in werte?.GetType().GetProperties() ?? new System.Reflection.PropertyInfo[0])
				element.Add(new XAttribute(p.Name, p.GetValue(werte)));
			return element;
		}

		public static XElement W(string name, string wert) => new XElement("Wert", new XAttribute("Name", name), wert);

		public string Datei(string name) => Path.Combine(Ordner, name);

		public string[] Zeilen(string name) => File.Exists(Datei(name)) ? File.ReadAllLines(Datei(name)) : new string[0];

		public void Dispose()
		{
			// IOException is swallowed so that a still-locked file does not fail the test.
			try { Directory.Delete(Ordner, true); } catch (IOException) { }
		}
	}

	/// <summary>Liest Felder fester Länge der Reihe nach aus einem Satz.</summary>
	internal sealed class Satz
	{
		private readonly string _zeile;
		public int Position { get; private set; }

		public Satz(string zeile) => _zeile = zeile;

		public string Lies(int laenge)
		{
			// Substring throws when the field runs past the end of the line.
			string feld = _zeile.Substring(Position, laenge);
			Position += laenge;
			return feld;
		}

		public Satz Ueberspringe(int laenge)
		{
			Position += laenge;
			return this;
		}

		public string Rest => _zeile.Substring(Position);
	}
}
