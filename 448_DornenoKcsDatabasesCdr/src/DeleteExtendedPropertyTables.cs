/*
 * Removes the five Extended*Property tables that exist and offers no way back. Each table is
 * checked with TableExists before its RemoveTable call runs inside ScriptExecuter.Try, so a partly
 * cleaned database is handled table by table.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20151230142500)]
    public class DeleteExtendedPropertyTables : Migration
    {
        /// <summary>
        /// Down is empty, so rolling back past version 20151230142500 keeps these tables deleted.
        /// </summary>
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // ExtendedProperty is dropped fourth, after the boolean, date and double tables and
            // before the varchar one. If those tables reference it, moving it earlier could block
            // its removal.
            if (Database.TableExists("ExtendedBooleanProperty")) ScriptExecuter.Try(delegate { Database.RemoveTable("ExtendedBooleanProperty"); });
            if (Database.TableExists("ExtendedDateProperty")) ScriptExecuter.Try(delegate { Database.RemoveTable("ExtendedDateProperty"); });
            if (Database.TableExists("ExtendedDoubleProperty")) ScriptExecuter.Try(delegate { Database.RemoveTable("ExtendedDoubleProperty"); });
            if (Database.TableExists("ExtendedProperty")) ScriptExecuter.Try(delegate { Database.RemoveTable("ExtendedProperty"); });
            if (Database.TableExists("ExtendedVarcharProperty")) ScriptExecuter.Try(delegate { Database.RemoveTable("ExtendedVarcharProperty"); });
        }
    }
}
