using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace Ztc.Tests
{
	/// <summary>The case type sync (414) as the background services' ZTC sync runs it (tests/Ztc.SyncHost), on an engine over
	/// MariaDB, against the ZTC catalogue's stand-in.</summary>
	public class CaseTypeSyncTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h5_ztc_sync";
		private readonly ZtcCatalogueStandIn m_Ztc = new ZtcCatalogueStandIn(43502);

		public CaseTypeSyncTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
		}

		public void Dispose()
		{
			m_Ztc.Dispose();
			Exec("DROP DATABASE IF EXISTS " + Database);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		/// <summary>A case type that the catalogue publishes becomes a case type book under the root case type book, named after
		/// it and marked with its version, with its status table, and the mapping keeps it.</summary>
		[Fact]
		public void APublishedCaseTypeLandsAsACaseTypeBook()
		{
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Guid versionId = Guid.NewGuid();
			m_Ztc.PublishedCaseTypes.Add(versionId);
			m_Ztc.Xml[versionId.ToString()] = "<CaseType Id=\"" + Guid.NewGuid() + "\" VersionId=\"" + versionId + "\" Description=\"Kapvergunning\" Version=\"1\" SkipWorkflow=\"1\" UpdatedOn=\"" + DateTime.UtcNow.ToString("s") + "\">"
				+ "<Statusses><Status Id=\"" + Guid.NewGuid() + "\" Description=\"Ontvangen\" Sequence=\"1\" /></Statusses><Results /></CaseType>";

			// The sync's host (tests/Ztc.SyncHost), as the background services run it, with its configuration.
			string sExe = Path.Combine(sBase, "Ztc.SyncHost.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			string sArgs = "\"" + sConnect + "\" \"" + Path.Combine(sBase, "Sql", "MySql") + "\" " + m_Ztc.Url + " 6d1f0c4e-3b2a-4f5e-8a9b-0c1d2e3f4a5b";
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\" " + sArgs : sArgs) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = sBase };
			string[] result;
			using (Process p = Process.Start(start))
			{
				result = p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim())
					.Where(l => l.StartsWith("ABORT ") || l.StartsWith("ROOT ") || l.StartsWith("CASETYPE ")).ToArray();
				Assert.True(p.WaitForExit(120000));
			}

			Assert.Equal("ABORT False", result[0]);
			string sRoot = result[1].Substring("ROOT ".Length);
			Assert.NotEmpty(sRoot);
			Assert.Equal(new[] { "CASETYPE " + versionId + " Kapvergunning" }, result.Skip(2).ToArray());
			using (var conn = new MySqlConnection(Server + ";database=" + Database))
			{
				conn.Open();
				Func<string, object> first = sql => new MySqlCommand(sql, conn).ExecuteScalar();
				string sBook = (string)first("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'CONTAINER' AND TEXT1 = 'Kapvergunning' AND MARK = '" + versionId + "' AND ITEM_DELETED IS NULL");
				Assert.False(string.IsNullOrEmpty(sBook));
				Assert.Equal(sRoot, first("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + sBook + "'"));
				Assert.Equal("Ontvangen", first("SELECT V.TEXT1 FROM ITEM V INNER JOIN ITEM T ON T.ITEM_KEY = V.IT_PARENT_KEY WHERE V.ITEMTYPE_KEY = 'TABLECON' AND T.TEXT1 = 'Kapvergunning- V1'"));
				Assert.Contains(versionId.ToString(), (string)first("SELECT SESSION_MEMO FROM GLOBALMEMO WHERE SESSION_VARIABLE = 'ZTCD5MAPPINGXML'"));
			}
		}
	}
}
