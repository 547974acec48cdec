/*
 * Creates the TicketThirdPartyContact table and drops it on Down. Its rows carry a 32-character
 * TicketThirdPartyId, which matches the key width of TicketThirdParty, plus a required name and
 * optional phone, mobile, email and entity fields. Up creates the table and then, in a second
 * ScriptExecuter.Try, keys it on TicketThirdPartyContactId. Both methods set the CDR logger first.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20180913114500)]
    public class CreateTicketThirdPartyContact : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
              delegate
              {
                  Database.RemoveTable("TicketThirdPartyContact");
              }
          );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 // Only the two id columns have a length; the others use the provider's default
                 // string size. The trailing comma after the last column is legal in a C# array
                 // initializer.
                 Database.AddTable("TicketThirdPartyContact", new Column[]
                    {
                       new Column("TicketThirdPartyContactId", DbType.String, 32, ColumnProperty.NotNull),
                       new Column("TicketThirdPartyId",DbType.String, 32, ColumnProperty.NotNull),
                       new Column("Name",DbType.String, ColumnProperty.NotNull),
                       new Column("PhoneNumber",DbType.String, ColumnProperty.Null),
                       new Column("MobileNumber", DbType.String, ColumnProperty.Null),
                       new Column("Email",DbType.String, ColumnProperty.Null),
                       new Column("EntityId",DbType.String, ColumnProperty.Null),
                       new Column("EntitySource",DbType.String, ColumnProperty.Null),
                    });
             }
           );

            ScriptExecuter.Try(
             delegate
             {
                 Database.AddPrimaryKey("PK_TicketThirdPartyContact", "TicketThirdPartyContact", new string[] { "TicketThirdPartyContactId" });
             }
           );
        }
    }
}
