/*
 * Migration 20110301000001 creates PersonNationality and its primary key, and Down drops the
 * table. Person gets a foreign key to it in migration 20110301000002, which runs after this
 * because its number is one higher.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Installer.Logger.Logger;
using Migrator.Framework;
using InstallerLogger = Installer.Logger.Logger.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{  

  [Migration(20110301000001)]
  public class CreatePersonNationalityTable : Migration
  {
    public override void Down()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;
      ScriptExecuter.Try(() => Database.RemoveTable("PersonNationality"));
    }

    public override void Up()
    {
      Database.Logger = CdrDBLogger.NewCdrDBLogger as ILogger;

      // Every column but the id is nullable. Gain and loss reasons are Int32 codes, and CountryId
      // is a 32-character string with no foreign key.
      ScriptExecuter.Try(() => Database.AddTable("PersonNationality",      
        new Column("PersonNationalityId", DbType.String, 32, ColumnProperty.NotNull),
        new Column("CountryId", DbType.String, 32, ColumnProperty.Null),
        new Column("DateLossNationality", DbType.DateTime, ColumnProperty.Null),
        new Column("DateObtainingNationality", DbType.DateTime, ColumnProperty.Null),
        new Column("IndicationSpecialCitizen", DbType.Boolean, ColumnProperty.Null),
        new Column("ReasonLossNationality", DbType.Int32, ColumnProperty.Null),
        new Column("ReasonObtainingNationality", DbType.Int32, ColumnProperty.Null)        
        ));

      // Person's foreign key targets this key column, so the key must exist before Person refers
      // to it.
      ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_PersonNationality", "PersonNationality", "PersonNationalityId"));
    }
  }
}
