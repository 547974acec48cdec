/*
 * Sets ContactType to 8 on ContactMoment rows whose ContactSource is 1 and ContactHistoryType is
 * 0, then commits. The same statement is sent through the SqlServer, MySql and Oracle views of
 * Database, so only the running database executes it. Running it again changes nothing further.
 */
using System;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20131015153500)]
    public class UpdateContactSourceFieldToContactMomentTable : Migration
    {
        #region IMigration Members

        public override void Down()
        {
        }


        public override void Up()
        {
            try
            {
                Database["SqlServer"].ExecuteNonQuery("Update ContactMoment set ContactType = 8 where ContactSource = 1 and ContactHistoryType = 0");
                Database["MySql"].ExecuteNonQuery("Update ContactMoment set ContactType = 8 where ContactSource = 1 and ContactHistoryType = 0");
                Database["Oracle"].ExecuteNonQuery("Update ContactMoment set ContactType = 8 where ContactSource = 1 and ContactHistoryType = 0");
                Database.Commit();
            }
            catch (Exception ex)
            {
                // Any error is logged through the CDR logger and not rethrown, so Up returns
                // normally.
                Database.Logger = CdrDBLogger.NewCdrDBLogger;
                Database.Logger.Exception(ex.Message, ex);
            }
        }

        #endregion
    }
}
