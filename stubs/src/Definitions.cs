// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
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
	}

	internal class Bibliothek : IBOLibrary, IContext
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

		public IContext Lock() => this;

		public void UnLock()
		{
		}

		public IGlobalProjectDataFactory GetGlobalProjectData(ProjektSachgebiet sachgebiet, RCDefAction action = RCDefAction.NONE) =>
			sachgebiet == ProjektSachgebiet.Lohn || sachgebiet == ProjektSachgebiet.V14Lohn ? new Lohn.LohnGlobalDaten(_db) : null;

		public void Dispose()
		{
		}
	}
}
