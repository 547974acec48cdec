/*
 * Migration 20110101000025 creates the Person table with a primary key and a nullable foreign key
 * to PersonDetails. Down drops the table. Later migrations add many columns and remove
 * PersonDetailsId again.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{  

  [Migration(20110101000025)]
  public class CreatePersonTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("Person"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      // Only PersonId is required. Identification holds up to 50 characters, and ServiceNumber is
      // an Int32.
      ScriptExecuter.Try(() => Database.AddTable("Person",      
        new Column("PersonId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("Identification", DbType.String, 50, ColumnProperty.Null),
        new Column("PersonDetailsId", DbType.String, 32, ColumnProperty.Null),
        new Column("ServiceNumber", DbType.Int32, ColumnProperty.Null)
        ));

      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Person", "Person", "PersonId"));    
      // PersonDetails comes from migration 20110101000024, one number lower, so the referenced
      // table already exists here.
      ScriptExecuter.Try(() => Database.AddForeignKey("FK_Person_PersonDetailsId", "Person", "PersonDetailsId", "PersonDetails", "PersonDetailsId", Migrator.Framework.ForeignKeyConstraint.NoAction));
    }
  }
}
