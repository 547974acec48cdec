/*
 * Resizes MessageLog.Content to a 2000-length string on SQL Server and MySQL through
 * provider-specific ChangeColumn calls. Oracle gets the same size from the separate raw-SQL
 * migration.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180420121500L)]
    public class ChangeSizeOfContentColumnInMessageLogTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Only the provider named in the indexer applies this change.
            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("MessageLog", new Column("Content", DbType.String, 2000)));
            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("MessageLog", new Column("Content", DbType.String, 2000)));
        }
    }
}
