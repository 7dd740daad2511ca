using System;
using System.Globalization;
using System.Threading;
using Xunit;
using static Lohn.Tests.Testdatenbank;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lohn.Tests
{
	/// <summary>
	/// Eine Lohn-Datenbank mit einem Mandanten und seinen Mitarbeitern, die die Provider über RCONNECT_DATABASE finden.
	/// Der Lohn läuft deutsch: Texte des Lohns werden mit deutscher Kultur gelesen.
	/// </summary>
	internal sealed class Personaldatenbank : IDisposable
	{
		/// <summary>
		/// Captured at construction so Dispose can give the thread back the culture it had before
		/// German was set.
		/// </summary>
		private readonly CultureInfo _kultur = Thread.CurrentThread.CurrentCulture;

		public Testdatenbank Db { get; }

		public Personaldatenbank(params object[] inhalt)
		{
			Db = new Testdatenbank(inhalt);
			// The variable is process-wide, so with test parallelization disabled above only one
			// database is visible at a time.
			Environment.SetEnvironmentVariable("RCONNECT_DATABASE", Db.Pfad);
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		}

		/// <summary>
		/// PID is derived from the running number: lfdNr 3 gives PID 103.
		/// </summary>
		public static object Mitarbeiter(string nummer, int lfdNr, params object[] versionen) =>
			E("Personal", new { Nummer = nummer, LaufendeNummer = lfdNr, PID = 100 + lfdNr, Name = "Person " + nummer }, versionen);

		public static System.Xml.Linq.XElement Version(string monat, int version, params object[] werte)
		{
			var element = E("Version", null, werte);
			element.SetAttributeValue("AbrechnungsMonat", monat);
			element.SetAttributeValue("Version", version);
			return element;
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = _kultur;
			Environment.SetEnvironmentVariable("RCONNECT_DATABASE", null);
			Db.Dispose();
		}
	}
}
