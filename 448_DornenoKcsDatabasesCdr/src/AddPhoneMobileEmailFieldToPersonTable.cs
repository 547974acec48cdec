/*
 * Migration 20170810121000 adds three nullable string columns to Person: PhoneNumber, MobileNumber
 * and EmailAddress. Down is empty, so rolling back keeps them.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20170810121000)]
  public class AddPhoneMobileEmailFieldToPersonTable : Migration
  {
    public override void Down()
    {
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // No size is given, so each column gets the provider's default string length. Existing rows
      // get NULL in each new column.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "PhoneNumber", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "MobileNumber", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "EmailAddress", DbType.String, ColumnProperty.Null));
    }
  }
}
