/*
 * Creates the TicketHandler table, whose rows hold a ticket id, a handler id with its numeric
 * type, an optional reason of up to 1000 characters, an active flag and a creation time. Up runs
 * two ScriptExecuter.Try steps in order: it creates the table and then keys it on TicketHandlerId.
 * Down drops the table. Each method sets the CDR logger on Database before its first step.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180103114500)]
    public class CreateTicketHandlerTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
              delegate
              {
                  Database.RemoveTable("TicketHandler");
              }
          );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                     Database.AddTable("TicketHandler", new Column[]
                    {
                       new Column("TicketHandlerId", DbType.String, 32, ColumnProperty.NotNull),
                       new Column("TicketId",DbType.String, 32, ColumnProperty.NotNull),
                       new Column("HandlerId",DbType.String, 64, ColumnProperty.NotNull),
                       new Column("HandlerType",DbType.Int16, ColumnProperty.NotNull),
                       new Column("Reason",DbType.String, 1000, ColumnProperty.Null),
                       new Column("IsActive",DbType.Boolean, ColumnProperty.NotNull),
                       new Column("CreatedOn",DbType.DateTime, ColumnProperty.NotNull)
                    });
             }
           );

            // This is a second step after AddTable because the key needs the table to exist.
            ScriptExecuter.Try(
             delegate
             {
                 Database.AddPrimaryKey("PK_TicketHandler", "TicketHandler", new string[] { "TicketHandlerId" });
             }
           );
        }
    }
}
