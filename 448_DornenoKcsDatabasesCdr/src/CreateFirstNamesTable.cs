/*
 * Migration 20110101000022 creates PersonFirstNames, holding any number of first-name rows per
 * PersonAddressableNameId. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{  

  [Migration(20110101000022)]
  public class CreateFirstNamesTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("PersonFirstNames"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      // The table has no primary key, so the same id and name pair can appear more than once.
      // FirstName has no size, so it takes the provider's default length.
      ScriptExecuter.Try(() => Database.AddTable("PersonFirstNames",      
        new Column("PersonAddressableNameId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("FirstName", DbType.String, ColumnProperty.Null)
        ));

      // This needs PersonAddressableName with a PersonAddressableNameId column to exist first, or
      // the key cannot be created.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_FN_PANameId", "PersonFirstNames", "PersonAddressableNameId", "PersonAddressableName", "PersonAddressableNameId", Migrator.Framework.ForeignKeyConstraint.NoAction));
    }
  }
}
