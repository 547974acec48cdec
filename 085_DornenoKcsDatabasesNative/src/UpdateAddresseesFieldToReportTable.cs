/*
 * Widens Report.Addressees from 500 to 8500 characters on MySQL and SQL Server only. The provider
 * indexer makes each Up call do nothing on other databases, and Oracle is handled by
 * UpdateAddresseesFieldToReportTableInOracle. Down changes the column back to 500 through the
 * unscoped Database, so it runs on whichever provider is in use.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20181224150500 )]
    public class UpdateAddresseesFieldToReportTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            // Shrinking the column back to 500 needs every stored value to fit, and the joined
            // address lists can be longer than that.
            ScriptExecuter.Try( () => Database.ChangeColumn( "Report",
                                                             new Column( "Addressees",
                                                                         DbType.String, 500 ) ) );
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try( () => Database["MySql"].ChangeColumn( "Report",
                                                                               new Column( "Addressees",
                                                                                           DbType.String, 8500 ) ) );

            ScriptExecuter.Try( () => Database["SqlServer"].ChangeColumn( "Report",
                                                                               new Column( "Addressees",
                                                                                           DbType.String, 8500 ) ) );
        }
    }
}
