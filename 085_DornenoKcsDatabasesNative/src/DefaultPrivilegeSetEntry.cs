using System;
using System.Globalization;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20120112131500)]
    public class DefaultPrivilegeSetEntry : Migration
    {
        // In SQL Server 2005, the new Date, DateTime2, DateTimeOffset, and Time data types convert implicitly to Date , Datetime , and Time data types. because of this, all non-ANSI formats (like YYYY/MM/DD) in ISO 8601 format change to this format.
        private string[] privilegeSetColumns = new[] { "PrivilegeSetId", "Name", "LastChangedDate" };

        public override void Down()
        {

        }

        /// <summary>
        /// Adds the default full-rights privilege set. UserPrivilegeSet rows refer to this id.
        /// </summary>
        public override void Up()
        {
            try
            {
                Database.BeginTransaction();

                // Database["x"] runs the call only for the named provider, so exactly one of these
                // three inserts applies.
                Database["SqlServer"].Insert("PrivilegeSet", privilegeSetColumns, new[] { "7b58cbb2836d5g02bce85641cd75d11b", "KCS - Full Rights", "" });
                // MySQL gets the current date as yyyy/MM/dd in invariant culture, so the value
                // does not depend on the server locale.
                Database["MySql"].Insert("PrivilegeSet", privilegeSetColumns, new[] { "7b58cbb2836d5g02bce85641cd75d11b", "KCS - Full Rights", DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) });
                Database["Oracle"].Insert("PrivilegeSet", privilegeSetColumns, new[] { "7b58cbb2836d5g02bce85641cd75d11b", "KCS - Full Rights", "" });


                Database.Commit();
            }
            catch (Exception ex)
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                // A failure, such as a duplicate key on a rerun, is logged and not rethrown.
                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
