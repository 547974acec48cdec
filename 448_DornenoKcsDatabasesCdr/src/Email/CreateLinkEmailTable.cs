/*
 * Creates the EmailLink table with its primary key on Up and drops it on Down, with each schema
 * step wrapped in ScriptExecuter.Try so any exception it throws is discarded. Both methods first
 * set Database.Logger from CdrDBLogger before running any step.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Email
{
    [Migration(20200817122500)]
    public class CreateLinkEmailTable : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Table and key are separate Try calls, so if AddTable throws because EmailLink
            // already exists, that error is swallowed and AddPrimaryKey still runs.
            ScriptExecuter.Try(() =>
            {
                Database.AddTable("EmailLink",
                    new Column("EmailLinkId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("SourceId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetType", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetDetail", DbType.String, ColumnProperty.Null),
                    new Column("TargetSource", DbType.String, ColumnProperty.Null),
                    new Column("CreatedOn", DbType.DateTime, ColumnProperty.Null),
                    new Column("CreatedBy", DbType.String, 64, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(() =>
            {
                // EmailLinkId is declared NotNull above, which lets it serve as the key column.
                Database.AddPrimaryKey("PK_EmailLink", "EmailLink", "EmailLinkId");
            });
        }

        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("EmailLink");
            });
        }
    }
}
