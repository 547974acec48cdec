/*
 * Adds a nullable ExtraInfo text column of length 2000 to Employee inside ScriptExecuter.Try. Down
 * is empty, so rolling back leaves the column in place.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20190816100000)]
    public class AddExtraInfoToEmployeeTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                {
                    // Nullable, so existing Employee rows need no value for this column.
                    Database.AddColumn(
                        "Employee",
                        "ExtraInfo",
                        DbType.String,
                        2000,
                        ColumnProperty.Null);
                });
        }
    }
}
