/*
 * Sets HandlerType to 1 on every TaskHandler row whose type is above 3, in one transaction through
 * ScriptExecuter.Try. A 5 becomes 1, while types 1 to 3 stay as they are, and a second run finds
 * nothing to change.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20170406143200)]
    public class UpdateTaskHandlerEntries : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }


        public override void Up()
        {
            Database.BeginTransaction();
            ScriptExecuter.Try(
            delegate
            {
                Database.ExecuteNonQuery("update TaskHandler set HandlerType = 1 where HandlerType > 3");
            }
        );
            Database.Commit();
        }

        #endregion
    }
}
