/*
 * Creates the TicketFieldData table, which stores one optional data string of up to 8500
 * characters per ticket id and field id, and drops it on Down. Up creates the table, then keys it
 * on TicketFieldDataId in a second ScriptExecuter.Try. Migrations with higher versions widen
 * FieldId and add SubFieldId and FieldType.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Ticket
{
    [Migration(20180807114500)]
    public class CreateTicketFieldDataTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
                 delegate
                 {
                     Database.RemoveTable("TicketFieldData");
                 });
        }
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {

                 // FieldId starts at 32 characters here; ModifyFieldIdToTicketFieldDataTable, with
                 // a higher version, widens it to 64.
                 Database.AddTable("TicketFieldData", new Column[]{
                         new Column("TicketFieldDataId", DbType.String, 32, ColumnProperty.NotNull),
                         new Column("TicketId", DbType.String, 32,  ColumnProperty.NotNull),
                         new Column("FieldId",DbType.String, 32, ColumnProperty.NotNull),
                         new Column("Data",DbType.String, 8500, ColumnProperty.Null)
                     });
             }
           );

            ScriptExecuter.Try(
           delegate
           {
               Database.AddPrimaryKey("PK_TicketFieldDataId", "TicketFieldData", new string[] { "TicketFieldDataId" });
           }
         );
        }
    }
}
