using System;
using System.Linq;
using Dorneno.Integrations.Admin.Background;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Models;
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
                Create("CleanUpOldMessages").DoWork();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BG_OLD_MSG_CLEANUP_STARTTIME", null);
            }

            Assert.Equal("recent", _database.Execute("SELECT group_concat(SessionId) FROM MessageLog"));
            Assert.Equal(2L, _database.Execute("SELECT group_concat(MessageLogId) FROM MessageLogDetail") is string s ? long.Parse(s) : -1L);
        }

        /// <summary>
        /// The background service's in-progress task marks the messages still initiated after its
        /// timeout as failed, and leaves newer ones.
        /// </summary>
        [Fact]
        public void InProgressTaskMarksTimedOutMessagesAsFailed()
        {
            var initiated = (int)MessageStatus.Initiated;
            _database.Execute("DELETE FROM MessageLogDetail; DELETE FROM MessageLog;");
            _database.Execute("INSERT INTO MessageLog (Id, SessionId, TimeStamp, Status) VALUES (11, 'timedout', @p0, @p2), (12, 'waiting', @p1, @p2)",
                DateTime.Now.AddMinutes(-10).ToDornenoDateString(), DateTime.Now.ToDornenoDateString(), initiated);

            Create("InProgressMessagehandler").DoWork();

            Assert.Equal((long)MessageStatus.Failed, _database.Execute("SELECT Status FROM MessageLog WHERE Id = 11"));
            Assert.Equal((long)initiated, _database.Execute("SELECT Status FROM MessageLog WHERE Id = 12"));
        }

        /// <summary>
        /// The background service's message log details task gives each message log without
        /// details its detail row (the message type from its operation) and records how far it got.
        /// </summary>
        [Fact]
        public void MessageLogDetailsTaskAddsTheMissingDetails()
        {
            _database.Execute("DELETE FROM MessageLogDetail; DELETE FROM MessageLog; DELETE FROM GlobalVar WHERE sessionVariable = 'BG_LAST_PROCESSED_MESSAGE_SEQUENCE';");
            _database.Execute("INSERT INTO MessageLog (Id, SessionId, ModuleId, TimeStamp, Status, Operation) VALUES (21, 's21', 'ZKN_SER', @p0, 1, 'creeerZaak_ZakLk01')", DateTime.Now.ToDornenoDateString());

            Create("PrepareMessageLogDetails").DoWork();

            Assert.Equal("creeerZaak_ZakLk01", _database.Execute("SELECT StUFMessageType FROM MessageLogDetail WHERE MessageLogId = 21"));
            Assert.Equal("21", _database.Execute("SELECT SessionValue FROM GlobalVar WHERE sessionVariable = 'BG_LAST_PROCESSED_MESSAGE_SEQUENCE'"));
        }

        /// <summary>
        /// A whole batch of DSO_SER message logs (whose details are not prepared) is passed over, so
        /// the message log after it gets its details on the next run.
        /// </summary>
        [Fact]
        public void MessageLogDetailsTaskPassesOverABatchOfDsoMessages()
        {
            _database.Execute("DELETE FROM MessageLogDetail; DELETE FROM MessageLog; DELETE FROM GlobalVar WHERE sessionVariable = 'BG_LAST_PROCESSED_MESSAGE_SEQUENCE';");
            _database.Execute("WITH RECURSIVE n(i) AS (SELECT 31 UNION ALL SELECT i + 1 FROM n WHERE i < 40) INSERT INTO MessageLog (Id, SessionId, ModuleId, TimeStamp, Status, Operation) SELECT i, 's' || i, 'DSO_SER', @p0, 1, 'creeerZaak_ZakLk01' FROM n", DateTime.Now.ToDornenoDateString());
            _database.Execute("INSERT INTO MessageLog (Id, SessionId, ModuleId, TimeStamp, Status, Operation) VALUES (41, 's41', 'ZKN_SER', @p0, 1, 'creeerZaak_ZakLk01')", DateTime.Now.ToDornenoDateString());
            Environment.SetEnvironmentVariable("BG_PROCESS_MESSAGE_BATCH_SIZE", "10");
            try
            {
                Create("PrepareMessageLogDetails").DoWork();
                Create("PrepareMessageLogDetails").DoWork();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BG_PROCESS_MESSAGE_BATCH_SIZE", null);
            }

            Assert.Equal("creeerZaak_ZakLk01", _database.Execute("SELECT StUFMessageType FROM MessageLogDetail WHERE MessageLogId = 41"));
        }

        /// <summary>Two citizens listed for a clean-up are both kept under the listing's key, as the clean-up actions read them back.</summary>
        [Fact]
        public void CitizensListedForACleanUpAreBothKept()
        {
            var key = Guid.NewGuid().ToString("N") + "_citizen";
            using (var context = new ServiceContext())
            {
                var service = new ItemCleanupService(context);
                service.AddEntitiesToItemCleanUp(new[] { "Jansen", "De Vries" }.Select((name, i) => new ItemCleanUp
                    { Key = key, DornenoUniqueId = "c" + i, Identifier = "99999999" + i, Name = name, Status = "Orphan", EntityType = Dorneno.Integrations.Admin.Dtos.EntityType.Citizen }).ToList());

                Assert.Equal(new[] { "De Vries", "Jansen" }, service.GetEntitiesFromItemCleanup(key, Dorneno.Integrations.Admin.Dtos.EntityType.Citizen).Select(c => c.Name).OrderBy(n => n));
            }
        }

        /// <summary>A background task, created as the service discovers it.</summary>
        static ContinuousBackgroundProcess Create(string name)
        {
            var type = typeof(ContinuousBackgroundProcess).Assembly.GetType("Dorneno.Integrations.Admin.Background." + name);
            return (ContinuousBackgroundProcess)Activator.CreateInstance(type);
        }
    }
}
