/*
 * Migration 20150626120500 deletes UserMailRelationship rows whose EmailUniqueId is null or
 * contains Archive anywhere. Whether the match ignores case depends on the column's collation.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{   
    [Migration(20150626120500)]        
    public class DeleteArchiveEntriesFromUMRTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.ExecuteNonQuery("delete from UserMailRelationship where EmailUniqueId like '%Archive%' or EmailUniqueId is null"));
        }
    }
}
