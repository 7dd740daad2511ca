// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
using System.Collections.Generic;
using System.IO;
using RConnect.Definitions.Enums;

namespace RConnect.Definitions
{
	public enum ProjektSachgebiet
	{
		Lohn,
		PT_LOHN,
		V14Lohn,
		Controlling
	}

	public class DatabaseInformation
	{
		public DatabaseInformation(string logic, string nameDb)
		{
			Logic = logic;
			NameDb = nameDb;
		}

		/// <summary>Pfad der Lohn-Datenbank (XML-Datei).</summary>
		public string Logic { get; }
		public string NameDb { get; }

		internal static string Pfad(DatabaseInformation db) =>
			string.IsNullOrEmpty(db?.Logic) ? Environment.GetEnvironmentVariable("RCONNECT_DATABASE") : db.Logic;
	}

	public static class ResourceConnection
	{
		public enum ConnectionType
		{
			Shared,
			Http
		}

		/// <summary>Verbindet mit der Datenbank-Datei; null, wenn es sie nicht gibt.</summary>
		public static IBOLibrary ConnectToLibrary(ConnectionType type, string user, string password, DatabaseInformation db, OpenMode openMode = default)
		{
			var bibliothek = new Bibliothek();
			return bibliothek.Open(user, password, db) ? bibliothek : null;
		}
	}

	public interface IContext : IDisposable
	{
	}

	public interface IGlobalProjectDataFactory : IDisposable
	{
		bool IsAbstract { get; }
	}

	public interface IBOLibrary : IDisposable
	{
		OpenMode OpenMode { set; }
		bool IsOpen();
		bool Open(string user, string password, DatabaseInformation db);
		IContext Lock();
		void UnLock();
		IGlobalProjectDataFactory GetGlobalProjectData(ProjektSachgebiet sachgebiet, RCDefAction action = RCDefAction.NONE);
		IMandant GetMandant(uint mandantenNr, bool isKanzlei);
		IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung();
	}

	public interface IProject : IDisposable
	{
		bool IsAbstract { get; }
	}

	public interface IMandant : IDisposable
	{
		string MandantId { get; }
		uint MandantNr { get; }
		string GetKurzbezeichnung();
		IProject GetProject(ProjektSachgebiet sachgebiet, int veranlagungsjahr);
	}

	public interface IPortalNachrichtenVerwaltung : IDisposable
	{
		object GetPortalNachricht(Guid id);
		List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandantenNr, bool isKanzlei, string typ, bool? isVerarbeitet = null);
	}

	public interface IPortalNachrichtDaten
	{
		Guid Id { get; }
		uint MandantNr { get; }
		string Typ { get; }
		string Beschreibung { get; }
		DateTime Empfangen { get; }
		bool IsVerarbeitet { get; }
		string ExtractToFileSystem(string baseDirectoryPath);
		void Save(string directoryPath);
		void Update(bool isVerarbeitet);
	}

	internal class Bibliothek : IBOLibrary
	{
		private Datenbank _db;

		public OpenMode OpenMode { get; set; }

		public bool IsOpen() => _db != null;

		public bool Open(string user, string password, DatabaseInformation db)
		{
			string pfad = DatabaseInformation.Pfad(db);
			_db = !string.IsNullOrEmpty(pfad) && File.Exists(pfad) ? new Datenbank(pfad) : null;
			return _db != null;
		}

		private static readonly HashSet<string> Gesperrt = new HashSet<string>();
		private bool _gesperrt;

		/// <summary>Sperrt die Datenbank für diese Verbindung; ist sie schon von einer anderen gesperrt, gibt es einen Fehler.</summary>
		public IContext Lock()
		{
			lock (Gesperrt)
			{
				if (!_gesperrt && !Gesperrt.Add(_db.Pfad))
					throw new InvalidOperationException("Die Lohn-Datenbank ist von einer anderen Verbindung gesperrt: " + _db.Pfad);
				_gesperrt = true;
			}
			return new Kontext(this);
		}

		public void UnLock()
		{
			lock (Gesperrt)
			{
				if (_gesperrt)
					Gesperrt.Remove(_db.Pfad);
				_gesperrt = false;
			}
		}

		public void Dispose()
		{
		}

		/// <summary>Der Kontext einer Sperre: Dispose gibt sie frei.</summary>
		private class Kontext : IContext
		{
			private readonly Bibliothek _bibliothek;

			internal Kontext(Bibliothek bibliothek) => _bibliothek = bibliothek;

			public void Dispose() => _bibliothek.UnLock();
		}

		public IGlobalProjectDataFactory GetGlobalProjectData(ProjektSachgebiet sachgebiet, RCDefAction action = RCDefAction.NONE) =>
			sachgebiet == ProjektSachgebiet.Lohn || sachgebiet == ProjektSachgebiet.V14Lohn ? new Lohn.LohnGlobalDaten(_db) : null;

		public IMandant GetMandant(uint mandantenNr, bool isKanzlei) => Lohn.Firma.Suche(_db, mandantenNr);

		public IPortalNachrichtenVerwaltung GetPortalNachrichtenVerwaltung() => new PortalNachrichtenVerwaltung(_db);
	}
}
