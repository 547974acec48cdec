using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// remove all nonprimary entities entry from Entity table if not needed.
    /// </summary>
    [Migration(20160106125100)]
    public class UpdateEntityEntry : Migration
    {
        public override void Down()
        {

        }

        /// <summary>
        /// Removes rows whose IsPrimaryEntity is 0 and leaves primary entities in place.
        /// </summary>
        public override void Up()
        {
            try
            {
                //SQLServer, MySql
                Database.BeginTransaction();

                // A failure is rolled back and rethrown, so the migration does not count as
                // applied.
                Database.ExecuteNonQuery("Delete From Entity Where IsPrimaryEntity=0");

                Database.Commit();

               
            }
            catch
            {
                Database.Rollback();
                throw;
            }
        }
    }
}
