using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;

namespace Reports.Engine.Tests
{
	/// <summary>
	/// An empty MariaDB database (h7_*) with the engine's schema, opened as the engine's callers open it:
	/// new App(QuanoBex.ini, section), with the settings given as lines of the ini's section.
	/// </summary>
	public sealed class EngineDatabase : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private readonly string m_sDatabase;
		private readonly string m_sIni;

		public EngineDatabase(string sName, params string[] asSettings)
		{
			m_sDatabase = "h7_" + sName;
			Exec("DROP DATABASE IF EXISTS " + m_sDatabase + "; CREATE DATABASE " + m_sDatabase);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sSqlDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql");
			Folder = Path.Combine(Path.GetTempPath(), m_sDatabase);
			Directory.CreateDirectory(Folder);
			m_sIni = Path.Combine(Folder, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + m_sDatabase +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + sSqlDir + "\nREPORTROOT=" + Path.Combine(Folder, "Reports") + "\n" + string.Join("\n", asSettings) + "\n");
			App = new App(m_sIni, null);
			App.DataConn.UpgradeDbVersion();
		}

		public App App { get; }
		public string Folder { get; }

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + m_sDatabase);
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}

		/// <summary>Runs a statement on the database with its values as parameters @p0, @p1...</summary>
		public void Sql(string sSql, params object[] aoValues)
		{
			using (var conn = new MySqlConnection(Server + ";database=" + m_sDatabase))
			{
				conn.Open();
				var cmd = new MySqlCommand(sSql, conn);
				for (int i = 0; i < aoValues.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, aoValues[i]);
				cmd.ExecuteNonQuery();
			}
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}
	}
}
