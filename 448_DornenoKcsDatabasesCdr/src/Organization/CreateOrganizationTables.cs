using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Organization
{
    /// <summary>
    /// Creates the Organization and OrganizationAddress tables of the organizations store (394),
    /// which no other migration creates.
    /// </summary>
    [Migration(20190416160430)]
    public class CreateOrganizationTables : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("OrganizationAddress"));
            ScriptExecuter.Try(() => Database.RemoveTable("Organization"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("Organization",
                new Column("OrganizationId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Name", DbType.String, 255, ColumnProperty.Null),
                new Column("StatutoryName", DbType.String, 255, ColumnProperty.Null),
                new Column("KvkNumber", DbType.String, 50, ColumnProperty.Null),
                new Column("RSINumber", DbType.String, 50, ColumnProperty.Null),
                new Column("PhoneNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("FaxNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("EmailAddress", DbType.String, 255, ColumnProperty.Null),
                new Column("Website", DbType.String, 255, ColumnProperty.Null),
                new Column("WhatsAppNumber", DbType.String, 255, ColumnProperty.Null),
                new Column("FacebookId", DbType.String, 255, ColumnProperty.Null),
                new Column("TwitterId", DbType.String, 255, ColumnProperty.Null),
                new Column("IsMerged", DbType.Boolean, "0")));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Organization", "Organization", new string[] { "OrganizationId" }));
            ScriptExecuter.Try(() => Database.AddTable("OrganizationAddress",
                new Column("OrganizationAddressId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("OrganizationId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("AddressId", DbType.String, 32, ColumnProperty.NotNull)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_OrganizationAddress", "OrganizationAddress", new string[] { "OrganizationAddressId" }));
        }
    }
}
