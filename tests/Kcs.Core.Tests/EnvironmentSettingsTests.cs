namespace Kcs.Core.Tests
{
    using System;
    using Dorneno.Kcs.Core.Global;
    using Xunit;

    [Collection("Environment variables")]
    public class EnvironmentSettingsTests
    {
        [Fact]
        public void ReportConnectionStringIsBuiltFromTheEnvironment()
        {
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseType", "MYS");
            if (Environment.GetEnvironmentVariable("ALDEVIK_EnvironmentType") == null)
            {
                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "OnPremise");
            }
            // Outside a container the values are stored encrypted and decrypted on reading.
            bool encrypted = EnvironmentVariablesManager.IsContainerEnvironment == false;
            Func<string, string> store = v => encrypted ? Cryptographer.Encrypt(v) : v;
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseServer", store("127.0.0.1"));
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseReport", store("kcs_report"));
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseReportUser", store("kcs"));
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseReportPassword", store("secret"));
            EnvironmentVariablesManager.ReportConnectionString = null;

            Assert.Equal("SERVER=127.0.0.1;DATABASE=kcs_report;UID=kcs;PWD=secret;auto enlist=false;", EnvironmentVariablesManager.ReportConnectionString);
        }
    }
}
