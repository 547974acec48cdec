/*
 * Migration 20140528160200 widens CallerId.ObjectType to NVARCHAR2(255) on Oracle only, using raw
 * SQL, and then commits. Down does nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20140528160200)]
  public class ChangeDataTypeOfObjectTypeFieldInCallerIdTableInOracle : Migration
  {
    public override void Down()
    {
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE CallerId MODIFY ObjectType NVARCHAR2(255)"));
      // Called on Database itself rather than the Oracle-scoped provider.
      Database.Commit();
    }
  }
}
