/*
 * Migration 20130121171500 adds a string column ObjectSource to CallerId in Up, and Down removes
 * it again. Its number is higher than 20130121170500, so it runs after the ObjectType type change.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20130121171500)]
  public class AddObjectSourceFieldToCallerIdTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // The `as` cast on the line above yields null if the logger object is not an ILogger.
      ScriptExecuter.Try(() => Database.RemoveColumn("CallerId", "ObjectSource"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      //Create ObjectSource field
      ScriptExecuter.Try(() => Database.AddColumn("CallerId", "ObjectSource", DbType.String));
    }
  }
}
