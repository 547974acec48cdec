/*
 * Migration 20190911111000 adds nullable string columns WhatsAppNumber, FacebookId and TwitterId
 * to Person. Down is empty, so rolling back leaves all three in place.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20190911111000)]
  public class AddSocialMediaFieldToPersonTable : Migration
  {
    public override void Down()
    {    
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      // Each column is added in its own Try call and gets the provider's default string length.
      ScriptExecuter.Try(() => Database.AddColumn("Person", "WhatsAppNumber", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "FacebookId", DbType.String, ColumnProperty.Null));
      ScriptExecuter.Try(() => Database.AddColumn("Person", "TwitterId", DbType.String, ColumnProperty.Null));
    }
  }
}
