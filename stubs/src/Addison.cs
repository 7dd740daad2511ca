// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
using System;
using System.IO;
using System.Linq;

namespace Addison.Configuration
{
	public enum KnownConfigElement
	{
		eApplicationPath,
		ProgDrive
	}

	public static class ConfigValues
	{
		/// <summary>Programmpfad und Programmlaufwerk sind hier das Verzeichnis des Programms.</summary>
		public static string GetConfigValue(KnownConfigElement element) => AppDomain.CurrentDomain.BaseDirectory;
	}

	/// <summary>Liest lokale ini-Dateien aus dem Verzeichnis des Programms; fehlt Datei oder Schlüssel, gilt der Vorgabewert.</summary>
	public static class IniAccess
	{
		public static string GetLokaleEinstellung(string section, string key, string defaultValue, string iniFile, bool flag = false)
		{
			string pfad = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.eApplicationPath), iniFile);
			if (!File.Exists(pfad))
				return defaultValue;
			string abschnitt = null;
			foreach (string zeile in File.ReadAllLines(pfad).Select(z => z.Trim()))
			{
				if (zeile.StartsWith("[") && zeile.EndsWith("]"))
					abschnitt = zeile.Substring(1, zeile.Length - 2).Trim();
				else if (string.Equals(abschnitt, section, StringComparison.OrdinalIgnoreCase) && zeile.Contains("="))
				{
					string[] teile = zeile.Split(new[] { '=' }, 2);
					if (string.Equals(teile[0].Trim(), key, StringComparison.OrdinalIgnoreCase))
						return teile[1].Trim();
				}
			}
			return defaultValue;
		}

		public static int GetLokalenWert(string section, string key, int defaultValue, string iniFile, bool flag) =>
			int.TryParse(GetLokaleEinstellung(section, key, null, iniFile, flag), out int wert) ? wert : defaultValue;

		/// <summary>Wert der Programm-Konfiguration: konfiguration.ini im Verzeichnis des Programms.</summary>
		public static int GetKonfigurationsWert(string section, string key, int defaultValue) =>
			GetLokalenWert(section, key, defaultValue, "konfiguration.ini", false);
	}
}

namespace Addison.Framework.Base
{
	/// <summary>Fortschritt einer langen Arbeit, für die Fortschrittsanzeige des Programms.</summary>
	public class ProgressEventArgs : EventArgs
	{
		public ProgressEventArgs(string titel, string untertitel, string text, int current, int maxCount)
		{
			Titel = titel;
			Untertitel = untertitel;
			Text = text;
			Current = current;
			MaxCount = maxCount;
		}

		public string Titel { get; }
		public string Untertitel { get; }
		public string Text { get; }
		public int Current { get; set; }

		/// <summary>0 beendet die Anzeige.</summary>
		public int MaxCount { get; set; }
	}

	/// <summary>Das laufende Programm; meldet den Fortschritt an seine Anzeige (das Ereignis <see cref="Progress"/>).</summary>
	public class Application
	{
		public event EventHandler<ProgressEventArgs> Progress;

		public void OnRaiseProgress(object sender, ProgressEventArgs e) => Progress?.Invoke(sender, e);
	}

	public static class ApplicationFactory
	{
		public static Application Application { get; } = new Application();
	}
}

namespace Addison.Business.Lohn.Basis
{
	public static class StringExtensions
	{
		/// <summary>Die ersten <paramref name="length"/> Zeichen (der ganze Text, wenn er kürzer ist).</summary>
		public static string Left(this string s, int length) => s == null ? string.Empty : s.Length <= length ? s : s.Substring(0, length);
	}
}
