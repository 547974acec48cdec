/*
 * Migration 20110101000020 creates PersonName, holding Gender as Int32, a 50-character Prefix and
 * Surname, and a 32-character id, with a primary key on PersonNameId. Down drops the table.
 * Nothing here links it to another table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{  

  [Migration(20110101000020)]
  public class CreatePersonNameTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("PersonName"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      ScriptExecuter.Try(() => Database.AddTable("PersonName",      
        new Column("PersonNameId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("Gender", DbType.Int32, ColumnProperty.Null),
        new Column("Prefix", DbType.String, 50, ColumnProperty.Null),
        new Column("Surname", DbType.String, 50, ColumnProperty.Null)
        ));

      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_PersonName", "PersonName", "PersonNameId"));
    }
  }
}
