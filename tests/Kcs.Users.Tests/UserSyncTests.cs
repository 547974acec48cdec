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
    /// The Users Coordinator and the users' LDAP connector (369) against a slapd directory of
    /// three users; the cache database starts empty.
    /// </summary>
    public sealed class UserSyncPrograms : Programs
    {
        public const string CoordinatorQueue = "dorneno.kcs.users.coordinator";
        public const string LdapQueue = "dorneno.kcs.users.ldap";
        public static readonly string[] Uids = { "jdoe", "jroe", "amok" };
        readonly LdapDirectory _directory;

        public UserSyncPrograms()
        {
            _directory = new LdapDirectory(string.Concat(Uids.Select((uid, i) =>
                "dn: uid=" + uid + ",ou=people," + LdapDirectory.BaseDn + "\nobjectClass: inetOrgPerson\nuid: " + uid +
                "\ncn: " + uid + "\ngivenName: Given" + i + "\nsn: Sur" + i + "\nmail: " + uid + "@kcs.test\nemployeeNumber: " + Id(uid) + "\n\n")));
            var settings = new Dorneno.Kcs.Users.Ldap.DefaultConfigurationSettings().GetSettingsList();
            var values = new Dictionary<string, string>
            {
                ["LDAPSERVERNAME"] = "LDAP://127.0.0.1:" + _directory.Port + "/ou=people," + LdapDirectory.BaseDn,
                ["LDAPCACHEALLQUERY"] = "(objectClass=inetOrgPerson)",
                ["LDAPOBJECTUNIQUEID"] = "employeeNumber",
                ["LDAPOBJECT_LOG_ON_NAME"] = "uid",
            };
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                values[setting.Name] = Cryptographer.Encrypt(values.ContainsKey(setting.Name) ? values[setting.Name] : setting.Value ?? string.Empty);
            }
            ImportSettings(settings, values);
            Start("Dorneno.Kcs.Users.Coordinator.exe", CoordinatorQueue);
            Start("Dorneno.Kcs.Users.Ldap.exe", LdapQueue);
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
    /// A user cache run: the connector reads every user of the directory and sends them in
    /// batches to the Users Coordinator, which keeps them in the cache database.
    /// </summary>
    public class UserSyncTests : IClassFixture<UserSyncPrograms>
    {
        readonly UserSyncPrograms _programs;

        public UserSyncTests(UserSyncPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task DirectoryUsersAreCached()
        {
            using (var scheduler = _programs.StartHub("dorneno.kcs.users.testscheduler", h => { }, r => r.Map<CacheUsersRequest>(UserSyncPrograms.LdapQueue)))
            {
                await scheduler.Bus.Send(new CacheUsersRequest());
                _programs.WaitFor(() => _programs.Column(_programs.CacheDatabase, "select UserId from Users where UserId like @id", "u-%").Count >= 3);
            }

            Assert.True(_programs.Failure == null, _programs.Failure);
            var logOnNames = _programs.Column(_programs.CacheDatabase, "select LogOnName from Users where UserId like @id order by LogOnName", "u-%");
            Assert.Equal(UserSyncPrograms.Uids.OrderBy(u => u), logOnNames);
            Assert.Equal(new[] { "jroe@kcs.test" }, _programs.Column(_programs.CacheDatabase, "select EmailAddress from Users where UserId = @id", UserSyncPrograms.Id("jroe")));
        }
    }
}
