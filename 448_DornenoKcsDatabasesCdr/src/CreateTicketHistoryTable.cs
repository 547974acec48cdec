/*
 * Creates the TicketHistory table, whose rows hold a ticket id, a reason with optional free text
 * of up to 2000 characters, a numeric status, a creator id and the recorded time. Up runs three
 * ScriptExecuter.Try steps in order: it creates the table, keys it on TicketHistoryId, then
 * indexes TicketId. Down drops the table with its key and index.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20220927154500)]
    public class CreateTicketHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
              delegate
              {
                  Database.RemoveTable("TicketHistory");
              }
          );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 // Reason and CreatedById have no length, so they take the provider's default
                 // string size. TicketId is 32 characters, the same width as the ticket id columns
                 // of the other ticket tables here.
                 Database.AddTable("TicketHistory", new Column[]
                    {
                       new Column("TicketHistoryId", DbType.String, 32, ColumnProperty.NotNull),
                       new Column("TicketId",DbType.String, 32, ColumnProperty.NotNull),
                       new Column("Reason",DbType.String, ColumnProperty.NotNull),
                       new Column("ReasonFreeText", DbType.String, 2000, ColumnProperty.Null),
                       new Column("Status",DbType.Int16, ColumnProperty.NotNull),
                       new Column("CreatedById",DbType.String, ColumnProperty.NotNull),
                       new Column("DateRecorded",DbType.DateTime, ColumnProperty.NotNull)
                    });
             }
           );

            ScriptExecuter.Try(
             delegate
             {
                 Database.AddPrimaryKey("PK_TicketHistory", "TicketHistory", new string[] { "TicketHistoryId" });
             }
           );
            ScriptExecuter.Try(
             delegate
             {
                 Database.ExecuteNonQuery("Create Index IDX_TH_TicketId On TicketHistory(TicketId)");
             });
        }
    }
}
