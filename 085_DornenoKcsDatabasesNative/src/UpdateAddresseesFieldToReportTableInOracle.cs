/*
 * Widens Report.Addressees to 8500 characters on Oracle by building a new column instead of
 * changing the existing one. It adds Addressees1, copies every row across, drops Addressees, then
 * renames Addressees1 to Addressees. Each step goes through the Oracle indexer, so on other
 * providers the steps do nothing.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration( 20181225150500 )]
    public class UpdateAddresseesFieldToReportTableInOracle : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            try
            {
                this.Database["Oracle"].AddColumn("Report", "Addressees1", DbType.String, 8500,
                    ColumnProperty.Null);

                // The copy runs before the drop; in the other order the stored addresses would be
                // lost.
                this.Database["Oracle"].ExecuteNonQuery("Update Report set Addressees1 = Addressees");

                this.Database["Oracle"].RemoveColumn("Report", "Addressees");

                this.Database["Oracle"].RenameColumn("Report", "Addressees1", "Addressees");

                this.Database.Commit();
            }
            catch (Exception ex)
            {
                // The logger is set only on this failure path, just before the exception is
                // recorded.
                this.Database.Logger = NativeDBLogger.NewNativeDBLogger;
                this.Database.Logger.Exception( ex.Message, ex );
            }
        }
    }
}
