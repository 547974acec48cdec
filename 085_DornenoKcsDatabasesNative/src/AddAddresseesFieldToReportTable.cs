/*
 * Adds a nullable Addressees text column of up to 500 characters to the Report table. Down is
 * empty, so rolling back leaves the column in place.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150730120000 )]
    public class AddAddresseesFieldToReportTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database.AddColumn( "Report",
                                                          "Addressees", DbType.String, 500, ColumnProperty.Null
                              ) );
        }
    }
}
