/*
 * Creates ContactMoment with a 32-character id, Int16 ContactType and ContactSource, start, end
 * and last-changed dates, memo and subject text and a required ContactHandlerId, then adds its
 * primary key and a foreign key to ContactHandler. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110101000012)]
    public class CreateContactMomentTable : Migration
    {
        /// <summary>
        /// Dropping this table also removes its foreign key, which lets ContactHandler be dropped
        /// after it.
        /// </summary>
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("ContactMoment"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // Subject has no size here; migrations with higher versions widen it to 8500.
            ScriptExecuter.Try(() => Database.AddTable("ContactMoment",
                new Column("ContactMomentId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ContactType", DbType.Int16, ColumnProperty.NotNull),
                new Column("ContactSource", DbType.Int16, ColumnProperty.NotNull),
                new Column("EndDate", DbType.DateTime, ColumnProperty.Null),
                new Column("ContactHandlerId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Memo", DbType.String, 8500, ColumnProperty.Null),
                new Column("StartDate", DbType.DateTime, ColumnProperty.Null),
                new Column("Subject", DbType.String, ColumnProperty.Null),
                new Column("LastChangedDate", DbType.DateTime, ColumnProperty.NotNull)
            ));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ContactMoment", "ContactMoment", "ContactMomentId"));
            // With NoAction, deleting or rekeying a ContactHandler row is refused while contact
            // moments still refer to it.
            ScriptExecuter.Try(() => Database.AddForeignKey("FK_ConMom_ContactHandlerId", "ContactMoment", "ContactHandlerId", "ContactHandler", "ContactHandlerId", Migrator.Framework.ForeignKeyConstraint.NoAction));
        }
    }
}
