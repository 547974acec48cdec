using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Employees.Messages;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>
    /// The Delve employees source on fresh databases: it signs in with its app certificate and reads
    /// the user profiles from the SharePoint people service, answered here with the OData service.
    /// </summary>
    public sealed class DelvePrograms : Programs
    {
        public const string Queue = "dorneno.kcs.employees.delve";
        const string Profiles = "GetPropertiesFor(accountName=@v)";

        public DelvePrograms()
        {
            var certificate = Path.Combine(Folder, "kcs-app.pfx");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 2 -subj /CN=kcs-app");
            Run("openssl", "pkcs12 -export -in cert.pem -inkey key.pem -out kcs-app.pfx -passout pass:geheim -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            var odata = Column(NativeDatabase, "SELECT SettingValue FROM ApplicationSettings WHERE SettingKey = @id", "ODataBaseURL").Single();
            ImportEncryptedSettings(new Dorneno.Kcs.Employees.Delve.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["INTEGRATIONTYPE"] = "0",
                ["APIURL"] = odata + Profiles + "?@v=%27i:0%23.f|membership|{0}%27",
                ["CLIENTID"] = "kcs-app",
                ["TENANTID"] = "kcs.test",
                ["CLIENTCERTIFICATE"] = certificate,
                ["CLIENTCERTIFICATEPASSWORD"] = "geheim",
                ["SYNCFIELDS"] = "NOTE|MOBILENUMBER|SKILLS",
            });
            ODataAnswers["Employees"] = q => "[{\"Id\":\"E1\",\"EmailAddress\":\"jane.doe@kcs.test\"},{\"Id\":\"E2\",\"EmailAddress\":\"john.roe@kcs.test\"}]";
            ODataAnswers[Profiles] = q => !q.Contains("jane.doe@kcs.test") ? "" :
                "<entry xmlns=\"http://www.w3.org/2005/Atom\" xmlns:d=\"http://schemas.microsoft.com/ado/2007/08/dataservices\" xmlns:m=\"http://schemas.microsoft.com/ado/2007/08/dataservices/metadata\">" +
                "<content type=\"application/xml\"><m:properties><d:UserProfileProperties>" +
                "<d:element m:type=\"SP.KeyValue\"><d:Key>CellPhone</d:Key><d:Value>06-12345678</d:Value></d:element>" +
                "<d:element m:type=\"SP.KeyValue\"><d:Key>Opmerkingen</d:Key><d:Value>Werkt op dinsdag thuis</d:Value></d:element>" +
                "<d:element m:type=\"SP.KeyValue\"><d:Key>SPS-Skills</d:Key><d:Value>Archief|Vergunningen</d:Value></d:element>" +
                "</d:UserProfileProperties></m:properties></content></entry>";
            Start("Dorneno.Kcs.Employees.Delve.exe", Queue);
        }

        void Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardError = true }))
            {
                process.StandardError.ReadToEnd();
                process.WaitForExit();
            }
        }
    }

    /// <summary>Employees' details as the source's schedule asks them: read from their Delve profiles.</summary>
    public class DelveTests : IClassFixture<DelvePrograms>
    {
        readonly DelvePrograms _programs;

        public DelveTests(DelvePrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task EmployeesDetailsAreReadFromTheirProfiles()
        {
            var answer = new TaskCompletionSource<CacheEmployeeResponse>();
            using (var hub = _programs.StartHub("dorneno.kcs.employees.coordinator",
                h => h.Handle<CacheEmployeeResponse>(m => { answer.TrySetResult(m); return Task.CompletedTask; }),
                r => r.Map<CacheEmployeeRequest>(DelvePrograms.Queue)))
            {
                await hub.Bus.Send(new CacheEmployeeRequest());
                await Programs.WithTimeout(answer.Task);
            }

            var employee = Assert.Single(answer.Task.Result.Employees);
            Assert.Equal("jane.doe@kcs.test", employee.EmailAddress);
            Assert.Equal("06-12345678", employee.MobileNumber);
            Assert.Equal("Werkt op dinsdag thuis", employee.Note);
            Assert.Equal(new[] { "Archief", "Vergunningen" }, employee.Skills.Select(s => s.Name));
        }
    }
}
