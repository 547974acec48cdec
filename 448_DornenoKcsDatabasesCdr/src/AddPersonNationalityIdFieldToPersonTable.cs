/*
 * Migration 20110301000002 links Person to PersonNationality through a nullable
 * PersonNationalityId column and a foreign key. Up adds them, and Down removes the column and the
 * key.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
  [Migration(20110301000002)]
  public class AddPersonNationalityIdFieldToPersonTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      
      ScriptExecuter.Try(() => Database.RemoveColumn("Person", "PersonNationalityId"));      
      ScriptExecuter.Try(() => Database.RemoveForeignKey("Person", "FK_Person_PersonNationalityId"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      ScriptExecuter.Try(() => Database.AddColumn("Person", "PersonNationalityId", DbType.String, 32, ColumnProperty.Null));      
      // The column must exist before the key can reference it. PersonNationality comes from
      // migration 20110301000001, a lower number, so it already exists when this runs. NoAction
      // leaves Person rows unchanged when the nationality row they point at is changed or deleted.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_Person_PersonNationalityId", "Person", "PersonNationalityId", "PersonNationality", "PersonNationalityId", Migrator.Framework.ForeignKeyConstraint.NoAction));
    }
  }
}
