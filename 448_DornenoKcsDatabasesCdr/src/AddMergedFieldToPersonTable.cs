/*
 * Migration 20230105121000 adds a boolean IsMerged column to Person with a default of 0. Down is
 * empty, so rolling back past this version keeps the column and its values.
 */
using Migrator.Framework;
using System.Data;
using InstallerLogger = Installer.Logger.Logger.Logger;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20230105121000)]
  public class AddMergedFieldToPersonTable : Migration
  {
    public override void Down()
    {
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.AddColumn("Person", "IsMerged", DbType.Boolean, "0"));
      // Only the SQL Server provider runs this. Every existing row is set to 0 so rows that
      // predate the column hold 0 rather than NULL.
      ScriptExecuter.Try(() => Database["SqlServer"].ExecuteNonQuery("Update Person set IsMerged = 0"));
    }
  }
}
