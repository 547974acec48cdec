/*
 * Removes PersonPhoneNumber, PhoneNumber, PersonEmailAddress and EmailAddress when present, with
 * no rollback. Each Person* table is dropped just before the matching PhoneNumber or EmailAddress
 * table. Any drop is skipped when TableExists returns false.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20170810121500)]
    public class DeletePersonTables : Migration
    {
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            if (Database.TableExists("PersonPhoneNumber")) ScriptExecuter.Try(delegate { Database.RemoveTable("PersonPhoneNumber"); });
            if (Database.TableExists("PhoneNumber")) ScriptExecuter.Try(delegate { Database.RemoveTable("PhoneNumber"); });
            if (Database.TableExists("PersonEmailAddress")) ScriptExecuter.Try(delegate { Database.RemoveTable("PersonEmailAddress"); });
            if (Database.TableExists("EmailAddress")) ScriptExecuter.Try(delegate { Database.RemoveTable("EmailAddress"); });
        }
    }
}
