using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Users.Messages;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>
    /// The Authentication Coordinator and its LDAP part running against a slapd directory that
    /// holds one user; the web api's OData service knows that user and its employee.
    /// </summary>
    public sealed class AuthenticationPrograms : Programs
    {
        public const string CoordinatorQueue = "dorneno.kcs.users.authentication.coordinator";
        public const string LdapQueue = "dorneno.kcs.users.authentication.ldap";
        public const string UserDn = "uid=jdoe,ou=people," + LdapDirectory.BaseDn;
        public const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        public const string Password = "s3cret-Pass";
        readonly LdapDirectory _directory;

        public AuthenticationPrograms()
        {
            _directory = new LdapDirectory(
                "dn: " + UserDn + "\nobjectClass: inetOrgPerson\nuid: jdoe\ncn: Jane Doe\ngivenName: Jane\nsn: Doe\n" +
                "employeeNumber: " + UserId + "\nuserPassword: " + Password + "\n");
            ODataAnswers["Users"] = query => query.Contains("'" + UserId + "'")
                ? "[{\"ID\":\"" + UserId + "\",\"FirstName\":\"Jane\",\"Surname\":\"Doe\"}]" : "[]";
            ODataAnswers["Employees"] = query => query.Contains("'" + UserId + "'") ? "[{\"ID\":\"" + UserId + "\"}]" : "[]";
            // The LDAP part's settings for this directory: users log on with their DN.
            ImportSettings(new Dorneno.Kcs.Users.Authentication.Ldap.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["LDAPSERVERNAME"] = "LDAP://127.0.0.1:" + _directory.Port + "/ou=people," + LdapDirectory.BaseDn,
                ["LDAPUSERSEARCHQUERY"] = "(&(objectClass=inetOrgPerson)(entryDN=%1%))",
                ["LDAPOBJECTUNIQUEID"] = "employeeNumber",
            });
            Start("Dorneno.Kcs.Users.Authentication.Coordinator.exe", CoordinatorQueue);
            Start("Dorneno.Kcs.Users.Authentication.Ldap.exe", LdapQueue);
            // The users Coordinator, which changes a user's password.
            Start("Dorneno.Kcs.Users.Coordinator.exe", "dorneno.kcs.users.coordinator");
            WaitFor(() => Subscribed(LdapQueue));
            // The users web part under the ASP.NET host, on the hub queue the Coordinator answers to.
            int webPort = FreePort();
            WebUrl = "http://127.0.0.1:" + webPort + "/";
            Environment_["ALDEVIK_ApplicationUrl"] = WebUrl;
            var parts = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
            // ASP.NET starts the web part, and so its bus, on the first request.
            Start("Xsp4Host.exe", null, "--root \"" + Path.Combine(parts, "277_part") + "\" --port " + webPort);
            WaitFor(() => Answers(WebUrl + "signalr/ping"));
        }

        public string WebUrl { get; }

        static bool Answers(string url)
        {
            try
            {
                using (var client = new WebClient()) client.DownloadString(url);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public override void Dispose()
        {
            try
            {
                base.Dispose();
            }
            finally
            {
                _directory.Dispose();
            }
        }
    }

    /// <summary>
    /// Logging in as the web hub asks for it: the request goes to the Coordinator, which publishes
    /// it to the LDAP part; the answer with the session reaches the hub's queue.
    /// </summary>
    public class AuthenticationTests : IClassFixture<AuthenticationPrograms>
    {
        readonly AuthenticationPrograms _programs;

        public AuthenticationTests(AuthenticationPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
            Assert.True(_programs.Subscribed(AuthenticationPrograms.LdapQueue), "the LDAP part did not subscribe");
        }

        [Fact]
        public async Task LdapUserLogsOnAndGetsASession()
        {
            var response = await LogOn(AuthenticationPrograms.Password, false);

            Assert.NotNull(response);
            Assert.Equal(AuthenticationResult.Successful, response.Result);
            Assert.Equal(AuthenticationPrograms.UserId, response.UserId);
            Assert.False(string.IsNullOrEmpty(response.SessionToken?.Id));
            Assert.Equal(new[] { AuthenticationPrograms.UserId }, _programs.Column(_programs.CacheDatabase, "select UserId from SessionToken where SessionTokenId = @id", response.SessionToken.Id));
        }

        [Fact]
        public async Task LogOnThroughTheWebPartAnswersTheClientWithItsSession()
        {
            var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var answered = new TaskCompletionSource<JToken>();
            hub.On<JToken, JToken>("searchResultFound", (response, session) => answered.TrySetResult(session));
            try
            {
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("Search", AuthenticationPrograms.UserDn, StringFunctions.EncryptOrDecryptUsingXOR(AuthenticationPrograms.Password), false, false, ApplicationName.JoinKlantContact, null);
                var session = await Programs.WithTimeout(answered.Task);

                Assert.Equal(AuthenticationPrograms.UserId, (string)session["UserId"]);
                Assert.Equal(new[] { AuthenticationPrograms.UserId }, _programs.Column(_programs.CacheDatabase, "select UserId from SessionToken where SessionTokenId = @id", (string)session["Id"]));
            }
            finally
            {
                connection.Stop();
            }
        }

        [Fact]
        public async Task ProfileChangeThroughTheWebPartStoresTheNewPassword()
        {
            var userId = Guid.NewGuid().ToString("N");
            _programs.NativeSql("INSERT INTO Users (UserId, LogOnName, LogOnPassword) VALUES (@id, 'jprofile', @password)", "@id", userId, "@password", Cryptographer.Encrypt("Old-pass1!"));
            var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var answered = new TaskCompletionSource<JToken>();
            hub.On<JToken>("profileResponse", response => answered.TrySetResult(response));
            try
            {
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("UpdateProfile", new UpdateProfileRequest { CurrentPassword = "Old-pass1!", NewPassword = "New-pass2!", LoggedInUserId = userId });
                var response = await Programs.WithTimeout(answered.Task);

                Assert.Equal((int)ProfileResult.SUCCESS, (int)response["Result"]);
                Assert.Equal(new[] { "New-pass2!" }, _programs.Column(_programs.NativeDatabase, "select LogOnPassword from Users where UserId = @id", userId).Select(Cryptographer.Decrypt));
            }
            finally
            {
                connection.Stop();
            }
        }

        [Fact]
        public async Task ARoleSearchThroughTheWebPartIsAnsweredWithoutTheRoleLicenceAsNoRoles()
        {
            var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var answered = new TaskCompletionSource<JToken>();
            hub.On<JToken>("searchRoleResponse", response => answered.TrySetResult(response));
            try
            {
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("SearchRole", AuthenticationPrograms.UserId);
                var response = await Programs.WithTimeout(answered.Task);

                Assert.Empty(response["RoleDtoList"]);
            }
            finally
            {
                connection.Stop();
            }
        }

        [Fact]
        public async Task AOneTimeCodeVerifiedThroughTheWebPartKeepsItsAddressOnTheSession()
        {
            var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var session = new TaskCompletionSource<JToken>();
            var refused = new TaskCompletionSource<JToken>();
            var sent = new TaskCompletionSource<JToken>();
            var verified = new TaskCompletionSource<JToken>();
            hub.On<JToken, JToken>("searchResultFound", (response, token) => session.TrySetResult(token));
            hub.On<JToken>("sendOtpResponse", r => { if (!refused.TrySetResult(r)) sent.TrySetResult(r); });
            hub.On<JToken>("verifyOtpResponse", r => verified.TrySetResult(r));
            try
            {
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("Search", AuthenticationPrograms.UserDn, StringFunctions.EncryptOrDecryptUsingXOR(AuthenticationPrograms.Password), false, false, ApplicationName.JoinKlantContact, null);
                var sessionId = (string)(await Programs.WithTimeout(session.Task))["Id"];
                // The Coordinator checks the session at the web api's OData service.
                _programs.ODataAnswers["SessionTokens"] = query => query.Contains("'" + sessionId + "'")
                    ? "[{\"Id\":\"" + sessionId + "\",\"UserId\":\"" + AuthenticationPrograms.UserId + "\",\"LogOnName\":\"jdoe\",\"Expires\":\"" + DateTime.Now.AddHours(1).ToString("s") + "\"}]" : "[]";
                // The e-mail Coordinator's queue, where the code goes out by mail.
                Directory.CreateDirectory(Path.Combine(_programs.Folder, ComponentQueueName.EMAIL_COORDINATOR));
                // No code goes to a list that also names an address outside the allowed domains.
                await hub.Invoke("SendOtp", "jane.doe@dorneno.com;john.roe@example.org", sessionId, AuthenticationPrograms.UserId);
                Assert.Equal((int)ActionResult.Error, (int)(await Programs.WithTimeout(refused.Task))["Result"]);
                await hub.Invoke("SendOtp", "jane.doe@dorneno.com", sessionId, AuthenticationPrograms.UserId);
                await Programs.WithTimeout(sent.Task);
                // The code goes out by mail: the e-mail Coordinator's queue holds the request.
                string otp = null;
                _programs.WaitFor(() => (otp = SentCode()) != null);
                Assert.NotNull(otp);
                await hub.Invoke("VerifyOtp", "jane.doe@dorneno.com", otp, sessionId, AuthenticationPrograms.UserId);
                Assert.Equal((int)ActionResult.Success, (int)(await Programs.WithTimeout(verified.Task))["Result"]);

                // The session holds the verified address.
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select EmailAddress from SessionToken where SessionTokenId = @id", sessionId).Contains("jane.doe@dorneno.com"));
                Assert.Equal(new[] { "jane.doe@dorneno.com" }, _programs.Column(_programs.CacheDatabase, "select EmailAddress from SessionToken where SessionTokenId = @id", sessionId));
            }
            finally
            {
                connection.Stop();
            }
        }

        string SentCode()
        {
            var queue = Path.Combine(_programs.Folder, ComponentQueueName.EMAIL_COORDINATOR);
            foreach (var file in Directory.Exists(queue) ? Directory.GetFiles(queue) : new string[0])
            {
                var body = Encoding.UTF8.GetString(Convert.FromBase64String((string)JObject.Parse(File.ReadAllText(file))["Body"]));
                var code = Regex.Match(body, "Validatie code (\\d{4})");
                if (code.Success) return code.Groups[1].Value;
            }
            return null;
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            Assert.Null(await LogOn("wrong-" + AuthenticationPrograms.Password, true));
        }

        /// <summary>The LDAP part asked straight, as the Coordinator publishes a log-on with the password decoded.</summary>
        [Fact]
        public async Task EmptyPasswordIsRefusedByTheLdapPart()
        {
            var answered = new TaskCompletionSource<AuthenticationResponse>();
            using (var hub = _programs.StartHub(HubQueueName.USER + "-" + Guid.NewGuid().ToString("N"),
                h => h.Handle<AuthenticationResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; }),
                r => r.MapAssemblyOf<AuthenticationRequest>(AuthenticationPrograms.LdapQueue)))
            {
                await hub.Bus.Send(new AuthenticationRequest(AuthenticationPrograms.UserDn, "") { MessageId = "m-logon", UICulture = "nl-NL" });
                Assert.Equal(AuthenticationResult.Failed, (await Programs.WithTimeout(answered.Task)).Result);
            }
        }

        /// <summary>
        /// The answer; when refusal is expected, null once the search has ended and no answer
        /// followed within a few seconds.
        /// </summary>
        async Task<AuthenticationResponse> LogOn(string password, bool refusalExpected)
        {
            var answered = new TaskCompletionSource<AuthenticationResponse>();
            // Each log-on gets a queue of its own, so that no late answer of another reaches it.
            using (var hub = _programs.StartHub(HubQueueName.USER + "-" + Guid.NewGuid().ToString("N"), h =>
            {
                h.Handle<AuthenticationResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; });
                if (refusalExpected)
                {
                    h.Handle<SearchStatusUpdated>(async r => { await Task.Delay(3000); answered.TrySetResult(null); });
                }
            }, r => r.MapAssemblyOf<AuthenticationRequest>(AuthenticationPrograms.CoordinatorQueue)))
            {
                var request = new AuthenticationRequest(AuthenticationPrograms.UserDn, StringFunctions.EncryptOrDecryptUsingXOR(password))
                {
                    MessageId = "m-logon",
                    UICulture = "nl-NL",
                };
                await hub.Bus.Send(request);
                return await Programs.WithTimeout(answered.Task);
            }
        }
    }
}
