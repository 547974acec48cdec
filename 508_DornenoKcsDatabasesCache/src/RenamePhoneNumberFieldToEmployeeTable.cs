/*
 * Renames the Employee columns PhoneNumbers and MobileNumbers to singular names, then blanks both
 * columns on all rows in one transaction. Down does nothing.
 */
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cache
{
    [Migration(20170810120500)]
    public class RenamePhoneNumberFieldToEmployeeTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CacheDBLogger.NewCacheDBLogger;

            ScriptExecuter.Try(
                delegate
                  {
                      // The renames must run before the updates, which refer to the new column
                      // names.
                      Database.RenameColumn("Employee", "PhoneNumbers", "PhoneNumber");
                  });

            ScriptExecuter.Try(
                delegate
                  {
                      Database.RenameColumn("Employee", "MobileNumbers", "MobileNumber");
                  });

            // Clean existing columns to save diskspace
            try
              {
                  Database.BeginTransaction();

                  // With no condition, every Employee row has PhoneNumber set to string.Empty.
                  Database.Update("Employee", new[] { "PhoneNumber" }, new[] { string.Empty });
                  Database.Update("Employee", new[] { "MobileNumber" }, new[] { string.Empty });

                  // Both updates commit together, but a failure in either is swallowed by the
                  // empty catch.
                  Database.Commit();
              }

                // Ignore if failed
            catch
              {
              }
        }
    }
}
