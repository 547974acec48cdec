/*
 * Migration 20130121170500 changes CallerId.ObjectType from Int16 to a non-null string. Up does
 * this only on MySQL and SQL Server; Oracle is handled by a separate migration using raw SQL. Down
 * turns the column back to Int16.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20130121170500)]
  public class ChangeDataTypeOfObjectTypeFieldInCallerIdTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // Down is not scoped to a provider, so it runs on every database, Oracle included.
      ScriptExecuter.Try(() => Database.ChangeColumn("CallerId", new Column("ObjectType", DbType.Int16, ColumnProperty.NotNull)));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // The indexer scopes the call to one provider, so each line takes effect only on its named
      // database.
      ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("CallerId", new Column("ObjectType", DbType.String, ColumnProperty.NotNull)));
      ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("CallerId", new Column("ObjectType", DbType.String, ColumnProperty.NotNull)));
    }
  }
}
