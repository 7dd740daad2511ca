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
