/*
 * Migration that creates a License table with a 32-character non-null LicenseId, a required
 * 8500-size LicenseInfo string and a nullable LastChangedDate. It makes LicenseId the primary key
 * on Up and drops the table on Down.
 */
using System.Data;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20110803191000)]
    public class CreateLicenseTable : Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("License"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("License",
                                                       new Column("LicenseId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("LicenseInfo", DbType.String, 8500, ColumnProperty.NotNull),
                                                       new Column("LastChangedDate", DbType.DateTime,
                                                                  ColumnProperty.Null)));
            // Added after the table in a separate Try; it requires the table to exist already.
            ScriptExecuter.Try(
                () => Database.AddPrimaryKey("PK_License", "License", new string[] {"LicenseId"}));
        }
    }
}
