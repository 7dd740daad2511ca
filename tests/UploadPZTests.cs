/*
 * Runs UploadPZ's entry point in-process and checks the lines it writes to upload.log and
 * UploadPZ.log next to a temporary database.
 */
using System;
using System.IO;
using Xunit;

namespace Lohn.Tests
{
	public class UploadPZTests
	{
		/// <summary>
		/// The string array is wrapped in an object array so it arrives as Main's single args
		/// parameter.
		/// </summary>
		private static void Starte(params string[] args) => typeof(UploadPZ.Program).Assembly.EntryPoint.Invoke(null, new object[] { args });

		private static string Programmordner => AppDomain.CurrentDomain.BaseDirectory;

		[Theory]
		[InlineData("|name|true|request|4|TDS|2024-01-01|2024-03-31", "DoUploadHybrid(company=4, protocol=True, transferDatensatz=TDS, since=2024-01-01, until=2024-03-31, initialEntgelt=, initialDontCountAsPre=True)")]
		[InlineData("|true|partInitial|4|TDS|2024-02-01|1500,00|false", "DoUploadHybrid(company=4, protocol=False, transferDatensatz=TDS, since=2024-02-01, until=2024-02-01, initialEntgelt=1500,00, initialDontCountAsPre=False)")]
		[InlineData("||false|initial|4|TDS|2024-03-01", "DoUploadHybrid(protocol=False, company=4, transferDatensatz=TDS, since=2024-03-01, pseudoNumber=)")]
		[InlineData("|true|initial|4|TDS|2024-03-01|P-77", "DoUploadHybrid(protocol=True, company=4, transferDatensatz=TDS, since=2024-03-01, pseudoNumber=P-77)")]
		public void Main_startet_den_Upload_der_Aktion_mit_ihren_Werten(string argumente, string aufruf)
		{
			using (var db = new Testdatenbank())
			{
				// Each argument string begins with "|", so after prepending the database path the
				// first element is that path. Empty segments are kept, so "||false" yields an
				// empty second argument.
				Starte((db.Pfad + argumente).Split('|'));

				Assert.Equal(new[] { aufruf }, db.Zeilen("upload.log"));
			}
		}

		[Fact]
		public void Main_protokolliert_die_Argumente_wenn_todebug_ini_es_verlangt()
		{
			string ini = Path.Combine(Programmordner, "todebug.ini");
			using (var db = new Testdatenbank())
			{
				// The ini goes into the program folder and is deleted in finally so later tests
				// run without argument logging.
				File.WriteAllText(ini, $"[Debug]\nProtokollHybrid=1\n[Early Access]\nDatenUploadPfad={db.Ordner}\n");
				try
				{
					Starte(db.Pfad, "true", "initial", "4", "TDS", "2024-03-01", "P-77");
				}
				finally
				{
					File.Delete(ini);
				}

				// The log is expected to hold an empty line, then the arguments joined by spaces
				// with a trailing space.
				Assert.Equal(new[] { "", $"{db.Pfad} true initial 4 TDS 2024-03-01 P-77 " }, db.Zeilen("UploadPZ.log"));
				Assert.Single(db.Zeilen("upload.log"));
			}
		}

		[Fact]
		public void Main_meldet_eine_fehlende_Datenbank_und_laedt_nichts_hoch()
		{
			using (var db = new Testdatenbank())
			{
				// The database file is removed, so the run is expected to report the arguments on
				// standard error and write no upload.log.
				File.Delete(db.Pfad);
				var fehler = new StringWriter();
				var vorher = Console.Error;
				Console.SetError(fehler);
				try
				{
					Starte(db.Pfad, "true", "request", "4", "TDS", "2024-01-01", "2024-03-31");
				}
				finally
				{
					Console.SetError(vorher);
				}

				Assert.EndsWith($"{db.Pfad} true request 4 TDS 2024-01-01 2024-03-31", fehler.ToString().Trim());
				Assert.False(File.Exists(db.Datei("upload.log")));
			}
		}
	}
}
