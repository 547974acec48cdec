/*
 * Sets Theme.Keywords to 2000 characters, replacing the 800 set by
 * IncreaseFieldSizeOfKeywordToThemeTable. Each provider's statement is wrapped separately in
 * ScriptExecuter.Try; Down makes no change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Theme
{
    /// <summary>
    /// Read without the digit separator, the version is 20250515090500, which places it after the
    /// 800-character change.
    /// </summary>
    [Migration(2025051509_0500)]
    public class ModifyFieldSizeOfKeywordToThemeTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database["MySql"].ChangeColumn("Theme", new Column("Keywords", DbType.String, 2000));
            });

            ScriptExecuter.Try(() =>
            {
                Database["SqlServer"].ChangeColumn("Theme", new Column("Keywords", DbType.String, 2000));
            });

            ScriptExecuter.Try(() =>
            {
                Database["Oracle"].ExecuteNonQuery("ALTER TABLE Theme MODIFY Keywords NVARCHAR2(2000)");
            });
        }
    }
}
