/*
 * Migration 20180622120000 drops LocationTypeId and its foreign key from PersonAddress and adds a
 * nullable Int16 AddressType. Database.Logger is left as it is. Down is empty.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20180622120000)]
  public class ModifyPersonAddress : Migration
  {
    public override void Down()
    {
    }

    public override void Up()
    {
      // Existing LocationTypeId values are dropped and not copied into AddressType, which starts
      // as NULL.
      ScriptExecuter.Try(() => Database.RemoveColumn("PersonAddress", "LocationTypeId"));
      ScriptExecuter.Try(() => Database.RemoveForeignKey("PersonAddress", "FK_PA_LocationTypeId"));
      ScriptExecuter.Try(() => Database.AddColumn("PersonAddress", "AddressType", DbType.Int16, ColumnProperty.Null));
    }
  }
}
