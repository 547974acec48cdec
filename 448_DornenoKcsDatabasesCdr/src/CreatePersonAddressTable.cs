/*
 * Migration 20110101000027 creates PersonAddress, a join table that ties a Person to an Address
 * with an optional LocationType. It adds a primary key and one foreign key per link column. Down
 * drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20110101000027)]
  public class CreatePersonAddressTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("PersonAddress"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      ScriptExecuter.Try(() => Database.AddTable("PersonAddress",      
        new Column("PersonAddressId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("PersonId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("AddressId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("LocationTypeId", DbType.String, 32, ColumnProperty.Null)
        ));

      // The primary key goes on the table's own id, so a person can be linked to many addresses
      // through separate rows.
      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_PersonAddress", "PersonAddress", "PersonAddressId"));

      // Person comes from migration 20110101000025, a lower number, so it exists before this key
      // is added.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_PA_PersonId", "PersonAddress", "PersonId", "Person", "PersonId", Migrator.Framework.ForeignKeyConstraint.NoAction));

      ScriptExecuter.Try(() => Database.AddForeignKey("FK_PA_AddressId", "PersonAddress", "AddressId", "Address", "AddressId", Migrator.Framework.ForeignKeyConstraint.NoAction));

      // LocationTypeId is nullable, so a row without a location type still meets this key.
      // Migration 20180622120000 later removes this column and this key.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_PA_LocationTypeId", "PersonAddress", "LocationTypeId", "LocationType", "LocationTypeId", Migrator.Framework.ForeignKeyConstraint.NoAction));

    }
  }
}
