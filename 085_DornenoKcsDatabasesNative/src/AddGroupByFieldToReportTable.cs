/*
 * Adds an Int16 GroupByType column to Report with a default of 0, then writes 0 into that column
 * on every existing row.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150806123000 )]
    public class AddGroupByFieldToReportTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // The default is given as the string "0", boxed to object.
            ScriptExecuter.Try( () => Database.AddColumn( "Report",
                                                          "GroupByType", DbType.Int16, (object)"0" ) );

            // There is no filter, so every row of Report is set, including rows that existed
            // before the column did.
            ScriptExecuter.Try( () => Database.Update( "Report", new string[] { "GroupByType" }, new string[] { "0" } ) );
        }
    }
}
