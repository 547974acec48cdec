/*
 * Migration that creates LocationType with a 32-character LocationTypeId and a required Name of
 * unspecified length, then makes LocationTypeId the primary key. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110101000007)]
    public class CreateLocationTypeTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("LocationType"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("LocationType",
                                                       new Column("LocationTypeId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("Name", DbType.String, ColumnProperty.NotNull))
                              );

            // The key is added as a separate step after AddTable, because AddTable itself declares
            // no key.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_LocationType", "LocationType", "LocationTypeId"));
        }
    }
}
