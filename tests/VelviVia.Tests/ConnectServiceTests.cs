using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace VelviVia.Tests
{
    /// <summary>The Connect service host (251) started from the console as its Main runs it, on the database of
    /// the QuanoBex.ini that the registry names (a registry of the test's own, MONO_REGISTRY_PATH).</summary>
    [Collection("Connect registry")]
    public class ConnectServiceTests : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        private const string Database = "h_v23_connect_service";
        private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "h_v23_connect_" + Guid.NewGuid().ToString("N"));
        // The host's own build output, as the README starts it (its worker and the engine's data connection beside it).
        private readonly string m_sBin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ConnectServiceTests).Assembly.CodeBase).LocalPath), "..", "..", "..", "..", "251_VelviViaWCFService", "bin", "Debug"));
        private string Config => Path.Combine(m_sBin, "VelviVia.WCF.Service.exe.config");

        public ConnectServiceTests()
        {
            Directory.CreateDirectory(m_sDir);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database, conn).ExecuteNonQuery();
            }
            var csb = new MySqlConnectionStringBuilder(Server);
            string sIni = Path.Combine(m_sDir, "QuanoBex.ini");
            File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
                ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\n");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(m_sDir, "registry"));
            using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
                key.SetValue("AdminIniPath", sIni);
            // The trace folder the service base reads from the program's settings.
            File.WriteAllText(Config, "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"TracePath\" value=\"" + Path.Combine(m_sDir, "trace") + "\" /></appSettings></configuration>");
        }

        public void Dispose()
        {
            File.Delete(Config);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database, conn).ExecuteNonQuery();
            }
            Directory.Delete(m_sDir, true);
        }

        private string TraceText()
        {
            string sTrace = Path.Combine(m_sDir, "trace");
            return !Directory.Exists(sTrace) ? string.Empty : string.Join("\n", Directory.GetFiles(sTrace).Select(f =>
            {
                using (var fs = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var sr = new StreamReader(fs))
                    return sr.ReadToEnd();
            }));
        }

        [Fact]
        public void The_started_host_connects_and_starts_its_worker()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(m_sBin, "VelviVia.WCF.Service.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = m_sBin
            };
            // This process keeps the registry folder it first used; the host gets one of its own, written as a file.
            string sKey = Path.Combine(m_sDir, "host-registry", "LocalMachine", "software", "wow6432node", "dorneno", "settings");
            Directory.CreateDirectory(sKey);
            File.WriteAllText(Path.Combine(sKey, "values.xml"), "<values><value name=\"AdminIniPath\" type=\"string\">" + System.Security.SecurityElement.Escape(Path.Combine(m_sDir, "QuanoBex.ini")) + "</value></values>");
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(m_sDir, "host-registry");
            using (var p = Process.Start(psi))
            {
                var output = new System.Text.StringBuilder();
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                try
                {
                    string sText = string.Empty;
                    for (var until = DateTime.Now.AddSeconds(60); DateTime.Now < until && !sText.Contains("VelviVia.Worker32.exe"); Thread.Sleep(250))
                        sText = TraceText();
                    Assert.True(sText.Contains("Connection OK"), sText + output);
                    Assert.Contains("Starting " + Path.Combine(m_sBin, "VelviVia.Worker32.exe"), sText);
                }
                finally
                {
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit(10000);
                }
            }
        }
    }
}
