/*
 * Widens ContactMoment.Subject on Oracle by copying through a new column: add Subject1 of size
 * 8500, copy Subject into it, drop Subject, then rename Subject1 to Subject. Down does nothing.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;

using Migrator.Framework;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20120515154501)]
    public class ChangeSizeOfSubjectColumnInContactMomentTableInOracle : Migration
    {
        public override void Down()
        {
        }
        
        public override void Up()
        {
            try
            {
                Database["Oracle"].AddColumn("ContactMoment", "Subject1", DbType.String, 8500, ColumnProperty.Null);
                Database["Oracle"].ExecuteNonQuery("Update ContactMoment set Subject1 = Subject");
                Database["Oracle"].RemoveColumn("ContactMoment", "Subject");
                Database["Oracle"].RenameColumn("ContactMoment", "Subject1", "Subject");
                // The commit is reached only after all four steps succeed.
                Database.Commit();
            }
            catch (Exception e)
            {
                // The logger is set only on failure, just before the exception is written to it;
                // the exception is not rethrown.
                Database.Logger = CdrDBLogger.NewCdrDBLogger;
                Database.Logger.Exception(e.Message, e);
            }
        }		
    }
}
