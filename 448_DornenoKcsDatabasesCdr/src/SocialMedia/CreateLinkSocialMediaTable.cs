/*
 * Creates the SocialMediaLink table with a primary key on SocialMediaLinkId on Up and drops it on
 * Down. Each step runs through ScriptExecuter.Try, which discards any exception, after
 * Database.Logger is set from CdrDBLogger.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.SocialMedia
{
    [Migration(20190829152100)]
    public class CreateLinkSocialMediaTable : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                // Same columns as EmailLink plus the nullable Int16 SourceType. SourceId,
                // TargetType and TargetId are NotNull strings of up to 128 characters.
                Database.AddTable("SocialMediaLink",
                    new Column("SocialMediaLinkId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("SourceType", DbType.Int16, ColumnProperty.Null),
                    new Column("SourceId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetType", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("TargetDetail", DbType.String, ColumnProperty.Null),
                    new Column("TargetSource", DbType.String, ColumnProperty.Null),
                    new Column("CreatedOn", DbType.DateTime, ColumnProperty.Null),
                    new Column("CreatedBy", DbType.String, 64, ColumnProperty.Null)
                );
            });

            // The key is kept separate from AddTable, so when the table already exists and
            // AddTable throws, the key is still attempted; an exception from this step is
            // discarded too.
            ScriptExecuter.Try(() =>
            {
                Database.AddPrimaryKey("PK_SocialMediaLink", "SocialMediaLink", "SocialMediaLinkId");
            });
        }

        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("SocialMediaLink");
            });
        }
    }
}
