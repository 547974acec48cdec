using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Messages;
using Xunit;

namespace Kcs.Users.Tests
{
    /// <summary>
    /// The Users Coordinator, the users' LDAP (369) and Novell (190) connectors and the Novell
    /// sign-in part (445) against a slapd directory of three users; the cache database starts
    /// empty.
    /// </summary>
    public sealed class DirectoryPrograms : Programs
    {
        public const string CoordinatorQueue = "dorneno.kcs.users.coordinator";
        public const string LdapQueue = "dorneno.kcs.users.ldap";
        public const string NovellQueue = "dorneno.kcs.users.novell";
        public const string NovellSignInQueue = "dorneno.kcs.users.authentication.novell";
        public const string Password = "n0vell-Pass";
        public static readonly string[] Uids = { "jdoe", "jroe", "amok" };
        readonly LdapDirectory _directory;

        public DirectoryPrograms()
        {
            _directory = new LdapDirectory(string.Concat(Uids.Select((uid, i) =>
                "dn: uid=" + uid + ",ou=people," + LdapDirectory.BaseDn + "\nobjectClass: inetOrgPerson\nuid: " + uid +
                "\ncn: " + uid + "\ngivenName: Given" + i + "\nsn: Sur" + i + "\nmail: " + uid + "@kcs.test\nemployeeNumber: " + Id(uid) + "\nuserPassword: " + Password + "\n\n")));
            var server = "LDAP://127.0.0.1:" + _directory.Port + "/ou=people," + LdapDirectory.BaseDn;
            ImportEncryptedSettings(new Dorneno.Kcs.Users.Ldap.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["LDAPSERVERNAME"] = server,
                ["LDAPCACHEALLQUERY"] = "(objectClass=inetOrgPerson)",
                ["LDAPOBJECTUNIQUEID"] = "employeeNumber",
                ["LDAPOBJECT_LOG_ON_NAME"] = "uid",
            });
            // The Novell users connector reads the same directory; its users are known by uid.
            ImportEncryptedSettings(new Dorneno.Kcs.Users.Novell.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["SERVERNAME"] = "127.0.0.1",
                ["PORTNUMBER"] = _directory.Port.ToString(),
                ["LOGINNAME"] = "",
                ["PASSWORD"] = "",
                ["SEARCHSCOPE"] = "2",
                ["USERQUERYTEMPLATE"] = "(objectClass=inetOrgPerson)",
                ["USERQUERYROOT"] = "ou=people," + LdapDirectory.BaseDn,
                ["USERIDENTIFIERFIELD"] = "uid",
                ["USERNAMEFIELD"] = "givenName",
                ["USERSURNAMEFIELD"] = "sn",
                ["USERLOGONNAMEFIELD"] = "uid",
                ["USEREMAILFIELD"] = "mail",
                ["USERMEMBEROFFIELD"] = "",
            });
            ImportEncryptedSettings(new Dorneno.Kcs.Users.Authentication.Novell.DefaultConfigurationSettings().GetSettingsList(), new Dictionary<string, string>
            {
                ["NOVELLHOST"] = "127.0.0.1",
                ["NOVELLPORT"] = _directory.Port.ToString(),
                ["LOGINDN"] = "ou=people," + LdapDirectory.BaseDn,
                ["NOVELLOBJECTUNIQUEID"] = "employeeNumber",
                ["SEARCHSCOPE"] = "2",
                ["USERQUERYTEMPLATE"] = "(&(objectClass=inetOrgPerson)(uid=%QUERY%))",
            });
            Start("Dorneno.Kcs.Users.Coordinator.exe", CoordinatorQueue);
            Start("Dorneno.Kcs.Users.Ldap.exe", LdapQueue);
            Start("Dorneno.Kcs.Users.Novell.exe", NovellQueue);
            Start("Dorneno.Kcs.Users.Authentication.Novell.exe", NovellSignInQueue);
        }

        public static string Id(string uid) => "u-" + uid;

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
    /// A user cache run: each connector reads every user of the directory and sends them in
    /// batches to the Users Coordinator, which keeps them in the cache database.
    /// </summary>
    public class DirectoryTests : IClassFixture<DirectoryPrograms>
    {
        readonly DirectoryPrograms _programs;

        public DirectoryTests(DirectoryPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task DirectoryUsersAreCached()
        {
            using (var scheduler = _programs.StartHub("dorneno.kcs.users.testscheduler", h => { }, r => r.Map<CacheUsersRequest>(DirectoryPrograms.LdapQueue)))
            {
                await scheduler.Bus.Send(new CacheUsersRequest());
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select UserId from Users where UserId like @id", "u-%").Count >= 3);
            }

            Assert.True(_programs.Failure == null, _programs.Failure);
            var logOnNames = _programs.Column(_programs.CacheDatabase, "select LogOnName from Users where UserId like @id order by LogOnName", "u-%");
            Assert.Equal(DirectoryPrograms.Uids.OrderBy(u => u), logOnNames);
            Assert.Equal(new[] { "jroe@kcs.test" }, _programs.Column(_programs.CacheDatabase, "select EmailAddress from Users where UserId = @id", DirectoryPrograms.Id("jroe")));
        }

        [Fact]
        public async Task NovellDirectoryUsersAreCached()
        {
            using (var scheduler = _programs.StartHub("dorneno.kcs.users.testnovellscheduler", h => { }, r => r.Map<CacheUsersRequest>(DirectoryPrograms.NovellQueue)))
            {
                await scheduler.Bus.Send(new CacheUsersRequest());
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select UserId from Users where UserId = @id", "jroe").Count == 1);
            }

            Assert.True(_programs.Failure == null, _programs.Failure);
            Assert.Equal(new[] { "Sur1" }, _programs.Column(_programs.CacheDatabase, "select Surname from Users where UserId = @id", "jroe"));
        }

        /// <summary>
        /// The Novell sign-in part binds as the user it finds by log-on name and answers with the
        /// user's unique id; a wrong password gets no id.
        /// </summary>
        [Fact]
        public async Task NovellSignInChecksThePasswordAgainstTheDirectory()
        {
            var right = await NovellSignIn(DirectoryPrograms.Password);
            Assert.Equal(AuthenticationResult.BypassCheck, right.Result);
            Assert.Equal(DirectoryPrograms.Id("jroe"), right.UserId);

            var wrong = await NovellSignIn("wrong-" + DirectoryPrograms.Password);
            Assert.Equal(AuthenticationResult.ServiceNotAvailable, wrong.Result);
            Assert.True(string.IsNullOrEmpty(wrong.UserId));
        }

        async Task<AuthenticationResponse> NovellSignIn(string password)
        {
            var answered = new TaskCompletionSource<AuthenticationResponse>();
            // As the Authentication Coordinator publishes it: the password in plain text.
            using (var coordinator = _programs.StartHub("dorneno.kcs.users.testsignin-" + Guid.NewGuid().ToString("N"),
                h => h.Handle<AuthenticationResponse>(r => { answered.TrySetResult(r); return Task.CompletedTask; }),
                r => r.Map<AuthenticationRequest>(DirectoryPrograms.NovellSignInQueue)))
            {
                await coordinator.Bus.Send(new AuthenticationRequest("domain\\jroe", password) { MessageId = "m-novell", UICulture = "nl-NL" });
                return await Programs.WithTimeout(answered.Task);
            }
        }
    }
}
