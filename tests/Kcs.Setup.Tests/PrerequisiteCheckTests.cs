using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace Kcs.Setup.Tests
{
    public class PrerequisiteCheckTests
    {
        const string Keys = "activation_code activeDirectoryServer cachemysDatabase cachemysPassword cachemysPassword2 cachemysServer cachemysUser cacheoraPassword cacheoraPassword2 cacheoraTns cacheoraUser cachesqlDatabase cachesqlPassword cachesqlPassword2 cachesqlServer cachesqlUser cmysDatabase cmysPassword cmysPassword2 cmysServer cmysUser coraPassword coraPassword2 coraTns coraUser csqlPassword csqlPassword2 csqlUser database directory exchangeReceiverServerPort exchangeSenderServerPort exchangeServer exchangeWebService integration_faq_ixperion integration_faq_ixperion_opensearchurl integration_faq_sim integration_faq_sim_opensearchurl integration_location_nedgraphics integration_location_nedgraphics_geocodeserviceurl integration_location_nedgraphics_wmsul integration_product_ixperion integration_product_ixperion_opensearchurl integration_product_jaldetro integration_product_jaldetro_webserviceurl integration_product_sim integration_product_sim_opensearchurl integration_task_exchange integration_task_exchange_exchangeserverurl integration_velvivia integration_velvivia_details_velviviaPassword integration_velvivia_details_velviviaSystemCode integration_velvivia_details_velviviaUrl kcspassword kcsusername license_file mail nmysDatabase nmysPassword nmysPassword2 nmysServer nmysUser noraPassword noraPassword2 noraTns noraUser novellDirectoryServer nsqlDatabase nsqlPassword nsqlPassword2 nsqlServer nsqlUser reportmysDatabase reportmysPassword reportmysPassword2 reportmysServer reportmysUser reportoraPassword reportoraPassword2 reportoraTns reportoraUser reportsqlDatabase reportsqlPassword reportsqlPassword2 reportsqlServer reportsqlUser sa_password sa_password2 sa_user window_authentication_check";

        /// <summary>
        /// The setup's form values (MariaDB databases, a weak default password, no licence) give a
        /// report in which the databases pass and the password and licence checks fail.
        /// </summary>
        [Fact]
        public void CheckReportsEachPrerequisite()
        {
            var server = new MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs");
            var values = Keys.Split(' ').ToDictionary(k => k, k => string.Empty);
            values["database"] = "MYS";
            values["kcsusername"] = "admin";
            values["kcspassword"] = "secret";
            foreach (string prefix in new[] { "n", "c", "cache", "report" })
            {
                values[prefix + "mysServer"] = server.Server;
                values[prefix + "mysDatabase"] = "information_schema";
                values[prefix + "mysUser"] = server.UserID;
                values[prefix + "mysPassword"] = values[prefix + "mysPassword2"] = server.Password;
            }
            string settings = Path.GetTempFileName(), report = Path.GetTempFileName();
            new XElement("root", values.Select(v => new XElement("formElement", new XAttribute("name", v.Key), new XAttribute("value", v.Value)))).Save(settings);
            try
            {
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.PrerequisiteCheck.exe");
                bool mono = Type.GetType("Mono.Runtime") != null;
                string arguments = "Check \"" + settings + "\" \"" + report + "\"";
                using (var process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    Assert.True(process.ExitCode == 0, output);
                }
                string html = File.ReadAllText(report);
                Func<string, string> result = title => Regex.Match(html, Regex.Escape(title) + ".*?images/success(True|False)", RegexOptions.Singleline).Groups[1].Value;
                Assert.Equal("True", result("Native database accessible"));
                Assert.Equal("True", result("Report database accessible"));
                Assert.Equal("False", result("ALDEVIK default user"));
                Assert.Contains("Minimum 8 character", html);
                Assert.Equal("False", result("ALDEVIK License"));
            }
            finally
            {
                File.Delete(settings);
                File.Delete(report);
            }
        }

        /// <summary>With SQL Server the cdr check connects to the cdr database, not the native one.</summary>
        [Fact]
        public void CdrCheckOnSqlServerConnectsToTheCdrDatabase()
        {
            var check = new Dorneno.Kcs.PrerequisiteCheck.PreDatabaseCdr
            {
                Settings = new System.Collections.Generic.Dictionary<string, string>
                {
                    ["database"] = "SQL", ["nsqlServer"] = "127.0.0.1,1", ["nsqlDatabase"] = "kcs_native",
                    ["csqlServer"] = "127.0.0.1,2", ["csqlDatabase"] = "kcs_cdr", ["csqlUser"] = "kcs", ["csqlPassword"] = "kcs", ["csqlPassword2"] = "kcs",
                },
            };

            Assert.Contains("SERVER=127.0.0.1,2;DATABASE=kcs_cdr", check.Check().Details);
        }
    }
}
