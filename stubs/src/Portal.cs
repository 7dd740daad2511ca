// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
// Portal messages are <PortalNachricht> entries of a <Mandant>; their files lie in the folder "Ordner" (relative to the database file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RConnect.Definitions
{
	internal class PortalNachrichtenVerwaltung : IPortalNachrichtenVerwaltung
	{
		private readonly Datenbank _db;

		internal PortalNachrichtenVerwaltung(Datenbank db) => _db = db;

		private IEnumerable<PortalNachricht> Nachrichten(string mandantenNr = null) =>
			_db.Wurzel.Eintraege("Mandant").Where(m => mandantenNr == null || m.Text("Nr") == mandantenNr)
				.SelectMany(m => m.Kinder("PortalNachricht").Select(n => new PortalNachricht(_db, n)));

		public object GetPortalNachricht(Guid id) => Nachrichten().FirstOrDefault(n => n.Id == id);

		public List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandantenNr, bool isKanzlei, string typ, bool? isVerarbeitet = null) =>
			Nachrichten(mandantenNr.ToString()).Where(n => n.Typ == typ && (isVerarbeitet == null || n.IsVerarbeitet == isVerarbeitet)).ToList<IPortalNachrichtDaten>();

		public void Dispose()
		{
		}
	}

	internal class PortalNachricht : Knoten, IPortalNachrichtDaten
	{
		internal PortalNachricht(Datenbank db, XElement element) : base(db, element)
		{
		}

		public Guid Id => Guid.Parse(Text("Id"));
		public uint MandantNr => (uint)new Knoten(Db, Element.Parent).Int("Nr");
		public string Typ => Text("Typ");
		public string Beschreibung => Text("Beschreibung");
		public DateTime Empfangen => Datum("Empfangen");
		public bool IsVerarbeitet => Bool("Verarbeitet");

		private string Ordner => Path.Combine(Db.Ordner, Text("Ordner"));

		public string ExtractToFileSystem(string baseDirectoryPath)
		{
			string ziel = Path.Combine(baseDirectoryPath, "PortalNachricht-" + Guid.NewGuid().ToString("N"));
			Kopiere(Ordner, ziel);
			return ziel;
		}

		public void Save(string directoryPath) => Kopiere(directoryPath, Ordner);

		public void Update(bool isVerarbeitet)
		{
			Element.SetAttributeValue("Verarbeitet", isVerarbeitet ? "1" : "0");
			Db.Speichern();
		}

		private static void Kopiere(string von, string nach)
		{
			Directory.CreateDirectory(nach);
			foreach (string datei in Directory.GetFiles(von))
				File.Copy(datei, Path.Combine(nach, Path.GetFileName(datei)), true);
		}
	}
}
