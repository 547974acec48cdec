using System;
using System.IO;
using System.IO.Compression;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Math;
using Dorneno.QuanoBex;
using MySql.Data.MySqlClient;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The macro tester (EvalMacro) and the Teams sync setup download (TeamSyncZip): each screen's job is run as its
	/// code-behind runs it, on the engine opened on its settings.</summary>
	public class QuanoBexScreensTests : IDisposable
	{
		private const string Database = "z1_quanobex_screens";
		private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "z1_quanobex_screens");
		private readonly App m_App;

		public QuanoBexScreensTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			Directory.CreateDirectory(m_sDir);
			string sIni = Path.Combine(m_sDir, "QuanoBex.ini");
			File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=127.0.0.1;DATABASE=" + Database +
				";USER=kcs;PASSWORD=kcs;\nCOMMONPATH=" + Path.Combine(m_sDir, "common") + "\nTEAMSSYNCENABLED=1\nTEAMSAPPCUSTOMERID=contoso\n" +
				"TEAMSYNCAPPLICATIONID=7d1f4a52-0c55-4b37-9d7e-3f5d4e2a9b10\n");
			m_App = new App(sIni, null);
		}

		public void Dispose()
		{
			m_App.Dispose();
			Exec("DROP DATABASE IF EXISTS " + Database);
			Directory.Delete(m_sDir, true);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection("server=127.0.0.1;uid=kcs;pwd=kcs"))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		[Fact]
		public void TheMacroTesterEvaluatesAMacroWithItsParametersAndRefusesAMalformedOne()
		{
			// As EvalMacro.ShowParameters: "()" becomes "#", the engine's macro functions are handed to the parser.
			var parser = new MathParser();
			new DornenoMacro(m_App).SetCustomMacroFnHandler(parser);
			Assert.True(parser.StoreExpression("AMOUNT * (1 + VAT / 100) + ROUND(YEAR(TODAY#) - YEAR(TODAY#) + 0.5)"));
			Assert.Equal(2, parser.VarTop);
			Assert.Equal("AMOUNT", parser.get_VarName(1));
			Assert.Equal("VAT", parser.get_VarName(2));
			parser.set_VarSymb("AMOUNT", 200);
			parser.set_VarSymb("VAT", 21);
			string sText = string.Empty;
			Assert.Equal(243, parser.Eval(ref sText), 6);

			Assert.False(parser.StoreExpression("AMOUNT * (1 + VAT"));
			Assert.Contains(" at pos: ", parser.ErrorDescription);
		}

		[Fact]
		public void TheTeamSyncDownloadIsTheSitesPackageWithTheCustomersSettings()
		{
			// As TeamSyncZip.DownloadTeamSyncSetupZip: the site's TeamSync folder, zipped once for the request's site.
			string sSite = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(sSite, "395_Dorneno")))
				sSite = Path.GetDirectoryName(sSite.TrimEnd(Path.DirectorySeparatorChar));
			var tsc = new TeamSyncZipContent(m_App) { RootPath = Path.Combine(sSite, "395_Dorneno", "TeamSync") };
			Assert.False(tsc.FileExists());
			var context = new HttpContext(new HttpRequest("TeamSyncZip.aspx", "http://join.example.org/QuanoBex/TeamSyncZip.aspx", ""), new HttpResponse(TextWriter.Null));
			tsc.ProcessRequest(context);
			Assert.True(tsc.FileExists());

			string sFile = DornenoGlobal.AssemblePath(m_App.Config.CommonPath, DornenoGlobal.AssemblePath("TeamSync", tsc.TeamSyncSetupFileName));
			using (ZipArchive zip = ZipFile.OpenRead(sFile))
			using (var reader = new StreamReader(zip.GetEntry("manifest.json").Open()))
			{
				string sManifest = reader.ReadToEnd();
				Assert.Contains("\"id\": \"7d1f4a52-0c55-4b37-9d7e-3f5d4e2a9b10\"", sManifest);
				Assert.Contains("TeamSync.contoso", sManifest);
				Assert.Contains("http://join.example.org/QuanoBex/", sManifest);
				Assert.DoesNotContain("{{", sManifest);
			}
		}
	}
}
