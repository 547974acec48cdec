/*
 * Creates the PhoneStatus table and then its primary key on PhoneStatusId, and Down drops it
 * again. The two Up steps run in order through ScriptExecuter.Try, because the key needs the
 * table. A row ties a phone id and a numeric status to an employee, an email address and an
 * extension, plus the time of the last update.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20161121140000)]
    public class CreatePhoneStatusTable : Migration
    {
        #region Public Methods

        public override void Down()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    Database.RemoveTable("PhoneStatus");
                });
        }

        /// <summary>
        /// The logger is set before either step runs, so both steps report through it.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // Three columns are NOT NULL: PhoneStatusId, StatusValue and Extension, so
                    // every insert must supply them. Extension must fit in 10 characters and
                    // PhoneStatusId in 32. StatusValue is Int16, which limits it to 32767.
                    // PhoneId, EmployeeId and Email allow 64 characters.
                    Database.AddTable(
                        "PhoneStatus",
                        new Column(
                            "PhoneStatusId",
                            DbType.String,
                            32,
                            ColumnProperty.NotNull),
                        new Column(
                            "PhoneId",
                            DbType.String,
                            64,
                            ColumnProperty.Null),
                        new Column(
                            "StatusValue",
                            DbType.Int16,
                            ColumnProperty.NotNull),
                        new Column(
                            "EmployeeId",
                            DbType.String,
                            64,
                            ColumnProperty.Null),
                        new Column(
                            "Email",
                            DbType.String,
                            64,
                            ColumnProperty.Null),
                        new Column(
                            "Extension",
                            DbType.String,
                            10,
                            ColumnProperty.NotNull),
                        new Column(
                            "LastUpdated",
                            DbType.DateTime,
                            ColumnProperty.Null));
                });

            ScriptExecuter.Try(
                delegate
                {
                    // Added only after the table exists. PhoneStatusId was declared NOT NULL, as a
                    // primary key column requires.
                    Database.AddPrimaryKey(
                        "PK_PhoneStatus",
                        "PhoneStatus",
                        "PhoneStatusId");
                });
        }

        #endregion
    }
}
