/*
 * Migration 20110101000024 creates PersonDetails, which holds birth and expiration dates and an
 * optional link to PersonAddressableName. It adds the primary key and foreign key, and Down drops
 * the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20110101000024)]
  public class CreatePersonDetailsTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("PersonDetails"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      // Every column except the id is nullable, so a details row can exist with no dates and no
      // name link.
      ScriptExecuter.Try(() => Database.AddTable("PersonDetails",      
        new Column("PersonDetailsId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("DateOfBirth", DbType.DateTime, ColumnProperty.Null),
        new Column("DateOfExpiration", DbType.DateTime, ColumnProperty.Null),
        new Column("PersonAddressableNameId", DbType.String, 32, ColumnProperty.Null)
        ));

      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_PersonDetails", "PersonDetails", "PersonDetailsId"));

      // Person (migration 20110101000025) references this table, so the table must exist before
      // that migration runs. Its lower number ensures this.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_PD_PANameId", "PersonDetails", "PersonAddressableNameId", "PersonAddressableName", "PersonAddressableNameId", Migrator.Framework.ForeignKeyConstraint.NoAction));
    }
  }
}
