using System;
using Dorneno.Integrations.Admin.Background;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Extensions;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>The admin's jobs on its database (SQLite through the EF6 provider of the programs' settings).</summary>
    [Collection(AdminDatabase.Collection)]
    public class AdminDatabaseTests
    {
        readonly AdminDatabase _database;

        public AdminDatabaseTests(AdminDatabase database)
        {
            _database = database;
            Environment.SetEnvironmentVariable("StUF_DBConnectionString", database.ConnectionString);
        }

        /// <summary>A setting kept in the database (GlobalVar) is read by the configuration service.</summary>
        [Fact]
        public void ConfigurationServiceReadsASettingFromTheDatabase()
        {
            _database.Execute("INSERT OR REPLACE INTO GlobalVar (sessionVariable, SessionValue) VALUES (@p0, @p1)", "ConnectSystem", "connect-42");

            using (var context = new ServiceContext())
            {
                var service = new ConfigurationService(context);
                Assert.Equal("connect-42", service.GetStringSettingValue("ConnectSystem", true));
                Assert.Equal("fallback", service.GetStringSettingValue("NotKept", true, "fallback"));
            }
        }

        /// <summary>
        /// The background service's clean-up task, created as the service discovers it, deletes in
        /// its daily window the message logs (and their details) older than the kept days.
        /// </summary>
        [Fact]
        public void CleanUpTaskDeletesOldMessageLogs()
        {
            var old = DateTime.Now.AddDays(-200).ToDornenoDateString();
            var recent = DateTime.Now.AddDays(-2).ToDornenoDateString();
            _database.Execute("DELETE FROM MessageLogDetail; DELETE FROM MessageLog;");
            _database.Execute("INSERT INTO MessageLog (Id, SessionId, TimeStamp, Status) VALUES (1, 'old', @p0, 2), (2, 'recent', @p1, 2)", old, recent);
            _database.Execute("INSERT INTO MessageLogDetail (MessageLogId, StUFMessageType) VALUES (1, 'Lk01'), (2, 'Lk01')");
            Environment.SetEnvironmentVariable("BG_OLD_MSG_CLEANUP_STARTTIME", DateTime.Now.ToString("HH:mm"));
            try
            {
                var type = typeof(ContinuousBackgroundProcess).Assembly.GetType("Dorneno.Integrations.Admin.Background.CleanUpOldMessages");
                var task = (ContinuousBackgroundProcess)Activator.CreateInstance(type);
                task.DoWork();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BG_OLD_MSG_CLEANUP_STARTTIME", null);
            }

            Assert.Equal("recent", _database.Execute("SELECT group_concat(SessionId) FROM MessageLog"));
            Assert.Equal(2L, _database.Execute("SELECT group_concat(MessageLogId) FROM MessageLogDetail") is string s ? long.Parse(s) : -1L);
        }
    }
}
