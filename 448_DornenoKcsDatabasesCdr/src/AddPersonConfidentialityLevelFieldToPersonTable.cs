/*
 * Migration 20110604054000 adds a nullable ConfidentialityLevel column to Person, and Down drops
 * it. Both steps set Database.Logger first so their output goes to the CDR logger.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20110604054000)]
  public class AddPersonConfidentialityLevelFieldToPersonTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveColumn("Person", "ConfidentialityLevel"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // Int32 column, passed a size of 32 and marked nullable, so existing rows are left with
      // NULL.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "ConfidentialityLevel", DbType.Int32, 32, ColumnProperty.Null));      
    }
  }
}
