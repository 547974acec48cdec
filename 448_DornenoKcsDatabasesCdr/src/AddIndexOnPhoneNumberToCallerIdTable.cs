/*
 * Creates index IDX_PhNum_Caller_PhoneNumber on CallerId(PhoneNumber) with raw SQL.
 * CreateCallerIdTableIfNotExists issues the same statement when it builds the table, and Down here
 * does nothing.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20160511203300)]
    public class AddIndexOnPhoneNumberToCallerIdTable : Migration
    {
        public override void Down() { }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.ExecuteNonQuery("Create Index IDX_PhNum_Caller_PhoneNumber On CallerId(PhoneNumber)"))
            );
        }
    }
}
