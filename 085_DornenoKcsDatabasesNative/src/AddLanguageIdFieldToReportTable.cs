/*
 * Adds a nullable LanguageId string column of up to 20 characters to Report. Down removes it,
 * which drops any language ids stored in it.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20110919155500 )]
    public class AddLanguageIdFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("Report", "LanguageId"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("Report",
                "LanguageId", DbType.String, 20, ColumnProperty.Null
            ));
        }
    }
}
