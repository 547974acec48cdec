/*
 * Migration 20120112142000 seeds one UserPrivilegeSet row inside a transaction. The row links a
 * user id to the PrivilegeSetId that DefaultPrivilegeSetEntry inserts, and that migration,
 * 20120112131500, is applied earlier. Any exception is logged and not rethrown.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20120112142000)]
    public class DefaultUserPrivilegeSetEntry : Migration
    {
        private string[] userPrivilegeSetColumns = new[] { "UserPrivilegeSetId", "UserId", "PrivilegeSetId" };

        public override void Down()
        {

        }

        public override void Up()
        {
            try
            {
                Database.BeginTransaction();
                // Each provider-scoped insert acts only when its provider is the active one, so
                // one row is written. The value arrays for all three providers are the same.
                Database["SqlServer"].Insert("UserPrivilegeSet", userPrivilegeSetColumns, new[] { "9d70edd5058f7k24deg07862ef97f33d", "ac47b52f48d749168362245833f47307", "7b58cbb2836d5g02bce85641cd75d11b" });
                Database["MySql"].Insert("UserPrivilegeSet", userPrivilegeSetColumns, new[] { "9d70edd5058f7k24deg07862ef97f33d", "ac47b52f48d749168362245833f47307", "7b58cbb2836d5g02bce85641cd75d11b" });
                Database["Oracle"].Insert("UserPrivilegeSet", userPrivilegeSetColumns, new[] { "9d70edd5058f7k24deg07862ef97f33d", "ac47b52f48d749168362245833f47307", "7b58cbb2836d5g02bce85641cd75d11b" });
                Database.Commit();
            }
            catch (Exception ex)
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
