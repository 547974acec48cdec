/*
 * Widens TicketFieldData.FieldId to 64 characters, then commits. Each provider gets its own step
 * through the Database indexer, which acts only on the database in use. MySql and SqlServer go
 * through ChangeColumn, and Oracle goes through a raw ALTER ... MODIFY to NVARCHAR2(64).
 */
using System;
using Migrator.Framework;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr.Ticket
{
    [Migration(20180814193000)]
    public class ModifyFieldIdToTicketFieldDataTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
                        delegate
                        {
                            Database["MySql"].ChangeColumn("TicketFieldData", new Column("FieldId", DbType.String, 64));
                        });
            ScriptExecuter.Try(
                        delegate
                        {
                            Database["SqlServer"].ChangeColumn("TicketFieldData", new Column("FieldId", DbType.String, 64));
                        });
            ScriptExecuter.Try(
                       delegate
                       {
                           Database["Oracle"].ExecuteNonQuery("ALTER TABLE TicketFieldData MODIFY FieldId NVARCHAR2(64)");
                       });
            // The commit runs only after all three provider steps have been attempted.
            Database.Commit();
        }
    }

}
