using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Ticket
{
    /// <summary>
    /// Creates the Ticket and TicketRelatedEntity tables of the tickets store (161), which no other
    /// migration creates; the handler, history, field data and third party tables have their own.
    /// </summary>
    [Migration(20180102114500)]
    public class CreateTicketTables : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("TicketRelatedEntity"));
            ScriptExecuter.Try(() => Database.RemoveTable("Ticket"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("Ticket",
                new Column("TicketId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TicketTypeId", DbType.String, 64, ColumnProperty.Null),
                new Column("Priority", DbType.String, 255, ColumnProperty.Null),
                new Column("State", DbType.String, 255, ColumnProperty.Null),
                new Column("Description", DbType.String, 8500, ColumnProperty.Null),
                new Column("Result", DbType.String, 8500, ColumnProperty.Null),
                new Column("CustomerName", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactPhoneNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactMobileNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactEmail", DbType.String, 255, ColumnProperty.Null),
                new Column("ContactAddress", DbType.String, 1000, ColumnProperty.Null),
                new Column("RepresentativeName", DbType.String, 255, ColumnProperty.Null),
                new Column("RepresentativeContactEmail", DbType.String, 255, ColumnProperty.Null),
                new Column("RepresentativeContactPhoneNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("RepresentativeContactMobileNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("MainEntityId", DbType.String, 255, ColumnProperty.Null),
                new Column("MainEntityType", DbType.Int16, ColumnProperty.Null),
                new Column("MainEntitySource", DbType.String, 255, ColumnProperty.Null),
                new Column("CreatedBy", DbType.String, 64, ColumnProperty.Null),
                new Column("CreatedDate", DbType.DateTime, ColumnProperty.Null),
                new Column("DueDate", DbType.DateTime, ColumnProperty.Null),
                new Column("ClosedDate", DbType.DateTime, ColumnProperty.Null),
                new Column("ReceivedDate", DbType.DateTime, ColumnProperty.Null),
                new Column("ExternalId", DbType.String, 255, ColumnProperty.Null),
                new Column("ReminderCount", DbType.Int32, ColumnProperty.Null),
                new Column("Number", DbType.Int32, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Ticket", "Ticket", new string[] { "TicketId" }));
            ScriptExecuter.Try(() => Database.AddTable("TicketRelatedEntity",
                new Column("TicketRelatedEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("TicketId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("EntityId", DbType.String, 255, ColumnProperty.Null),
                new Column("EntityType", DbType.Int32, ColumnProperty.Null),
                new Column("ObjectSource", DbType.String, 255, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_TicketRelatedEntity", "TicketRelatedEntity", new string[] { "TicketRelatedEntityId" }));
        }
    }
}
