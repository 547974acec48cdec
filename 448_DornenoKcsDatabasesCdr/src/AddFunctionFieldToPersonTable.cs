/*
 * Migration 20220222111000 points Database.Logger at the CDR logger, then adds a nullable string
 * column PersonFunction to Person in Up. Down is empty, so rolling back past this version keeps
 * the column.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20220222111000)]
  public class AddFunctionFieldToPersonTable : Migration
  {
    public override void Down()
    {    
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.AddColumn("Person", "PersonFunction", DbType.String, ColumnProperty.Null));
    }
  }
}
