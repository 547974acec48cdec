/*
 * Creates the TicketThirdParty table and drops it on Down. Each row ties a third party to a
 * 32-character TicketId and has a required name and optional contact, address and entity fields.
 * Its TicketThirdPartyId key is the value TicketThirdPartyContact rows hold, and TicketId is
 * indexed by a migration with a higher version. Up sets the CDR logger, creates the table, then
 * keys it in a second ScriptExecuter.Try.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180911114500)]
    public class CreateTicketThirdPartyTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
              delegate
              {
                  Database.RemoveTable("TicketThirdParty");
              }
          );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 // No foreign key to a ticket table is declared; TicketId is a plain required
                 // string.
                 Database.AddTable("TicketThirdParty", new Column[]
                    {
                       new Column("TicketThirdPartyId", DbType.String, 32, ColumnProperty.NotNull),
                       new Column("TicketId",DbType.String, 32, ColumnProperty.NotNull),
                       new Column("Name",DbType.String, ColumnProperty.NotNull),
                       new Column("PhoneNumber",DbType.String, ColumnProperty.Null),
                       new Column("MobileNumber", DbType.String, ColumnProperty.Null),
                       new Column("Email",DbType.String, ColumnProperty.Null),
                       new Column("Address",DbType.String, ColumnProperty.Null),
                       new Column("EntityId",DbType.String, ColumnProperty.Null),
                       new Column("EntityType",DbType.String, ColumnProperty.Null),
                       new Column("EntitySource",DbType.String, ColumnProperty.Null),
                    });
             }
           );

            // Keying needs the table, so this step follows AddTable.
            ScriptExecuter.Try(
             delegate
             {
                 Database.AddPrimaryKey("PK_TicketThirdParty", "TicketThirdParty", new string[] { "TicketThirdPartyId" });
             }
           );
        }
    }
}
