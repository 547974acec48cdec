/*
 * Widens Theme.Keywords to 800 characters with one statement per database provider. Each statement
 * is in its own ScriptExecuter.Try so a failing one does not stop the others; Down makes no
 * change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Theme
{
    /// <summary>
    /// ModifyFieldSizeOfKeywordToThemeTable later sets the same column to 2000 under a higher
    /// version number, so the final size comes from that migration.
    /// </summary>
    [Migration(20190416160500)]
    public class IncreaseFieldSizeOfKeywordToThemeTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("Theme", new Column("Keywords", DbType.String, 800));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("Theme", new Column("Keywords", DbType.String, 800));
            });

            ScriptExecuter.Try(() =>
            {
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE Theme MODIFY Keywords NVARCHAR2(800)");
            });
        }
    }
}
