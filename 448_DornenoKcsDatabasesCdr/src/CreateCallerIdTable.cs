/*
 * Migration 20120103105600 creates the CallerId table, which maps a phone number to an object id
 * and type, and adds its primary key. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{  

  [Migration(20120103105600)]
  public class CreateCallerIdTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("CallerId"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      // All four columns are NOT NULL. Ids and the phone number are limited to 32 characters.
      // ObjectType starts as Int16 and is changed to a string by later migrations.
      ScriptExecuter.Try(() => Database.AddTable("CallerId",      
        new Column("CallerIdId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("PhoneNumber", DbType.String, 32, ColumnProperty.NotNull),
        new Column("ObjectId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("ObjectType", DbType.Int16, ColumnProperty.NotNull)
        ));

      // The key is added after the table is created, as a separate step on CallerIdId.
      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_CallerId", "CallerId", "CallerIdId"));
    }
  }
}
