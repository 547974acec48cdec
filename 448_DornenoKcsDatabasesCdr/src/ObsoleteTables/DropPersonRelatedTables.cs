/*
 * Drops five person tables on Up, each only if Database.TableExists reports it, and each removal
 * in its own ScriptExecuter.Try so one failed drop does not stop the rest. Down does nothing, so
 * the tables are not restored.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr.ObsoleteTables
{ 
    [Migration(20180625094500)]
    public class DropPersonRelatedTables : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // The existence check runs outside Try, so an exception from TableExists itself is not
            // swallowed and ends Up before the later tables are checked. If only the PersonName
            // drop throws, PersonFirstNames is still checked and dropped.
            if (Database.TableExists("PersonName"))
            {
                ScriptExecuter.Try(() =>
                {
                    Database.RemoveTable("PersonName");
                });
            }

            if (Database.TableExists("PersonFirstNames"))
            {
                ScriptExecuter.Try(() =>
                {
                    Database.RemoveTable("PersonFirstNames");
                });
            }

            if (Database.TableExists("PersonDetails"))
            {
                ScriptExecuter.Try(() =>
                {
                    Database.RemoveTable("PersonDetails");
                });
            }

            if (Database.TableExists("PersonAddressableName"))
            {
                ScriptExecuter.Try(() =>
                {
                    Database.RemoveTable("PersonAddressableName");
                });
            }

            if (Database.TableExists("PersonNationality"))
            {
                ScriptExecuter.Try(() =>
                {
                    Database.RemoveTable("PersonNationality");
                });
            }
        }
    }
}
