/*
 * Clears the Settings column of every Report row by setting it to an empty string, inside one
 * transaction. Each of the three Update calls is tied to one provider through the indexer, so only
 * the call that matches the database in use writes anything; the other two do nothing.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20150519173500 )]
    public class RemoveSettingsFieldValueFromReportTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            try
            {
                Database.BeginTransaction();
                // No filter is given, so each Update applies to every row of Report.
                Database["SqlServer"].Update( "Report", new string[] { "Settings" }, new string[] { "" } );
                Database["MySql"].Update( "Report", new string[] { "Settings" }, new string[] { "" } );
                Database["Oracle"].Update( "Report", new string[] { "Settings" }, new string[] { "" } );
                Database.Commit();
            }
            catch (Exception ex)
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;
                // A failure is logged, rolled back and rethrown, so the migration does not count
                // as applied.
                Database.Logger.Exception( ex.Message, ex );
                Database.Rollback();
                throw;
            }
        }
    }
}
