/*
 * Adds a nullable OutOfOffice text column of length 2000 to Employee inside ScriptExecuter.Try.
 * Down does nothing, so the column stays after a rollback.
 */
using System.Data;

using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20200102110000)]
    public class AddOutOfOfficeToEmployeeTable : Migration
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
                    // Nullable, so existing Employee rows keep working with no value set.
                    Database.AddColumn(
                        "Employee",
                        "OutOfOffice",
                        DbType.String,
                        2000,
                        ColumnProperty.Null);
                });
        }
    }
}
