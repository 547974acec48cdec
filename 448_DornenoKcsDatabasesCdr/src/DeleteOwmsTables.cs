/*
 * Drops a fixed list of fifteen Owms tables in Up, one at a time in the order written. Each
 * removal is guarded by TableExists, so a database holding only some of these tables, or none,
 * still goes through the whole list without trying to drop a missing table. Each RemoveTable gets
 * its own ScriptExecuter.Try call.
 */
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20151201115000L)]
    public class DeleteOwmsTables : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Set first so the provider has the CdrDBLogger logger before any table check or
            // removal.
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Databases generally refuse to drop a table still referenced by a foreign key. If
            // these tables reference one another, a referencing table must come before the table
            // it points to in this list.
            if (Database.TableExists("OwmsAudience"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsAudience"));
            }

            // OwmsAuthorityLocation is removed before OwmsAuthority and OwmsAuthorityType.
            if (Database.TableExists("OwmsAuthorityLocation"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsAuthorityLocation"));
            }

            if (Database.TableExists("OwmsAuthority"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsAuthority"));
            }

            if (Database.TableExists("OwmsAuthorityType"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsAuthorityType"));
            }

            if (Database.TableExists("OwmsCore"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsCore"));
            }

            if (Database.TableExists("OwmsInformationType"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsInformationType"));
            }

            if (Database.TableExists("OwmsLocation"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsLocation"));
            }

            // The three OwmsMantel tables with suffixes are removed before OwmsMantel itself.
            if (Database.TableExists("OwmsMantelAudiences"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsMantelAudiences"));
            }

            if (Database.TableExists("OwmsMantelContributors"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsMantelContributors"));
            }

            if (Database.TableExists("OwmsMantelSubjects"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsMantelSubjects"));
            }

            if (Database.TableExists("OwmsMantel"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsMantel"));
            }

            if (Database.TableExists("OwmsPeriod"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsPeriod"));
            }

            if (Database.TableExists("OwmsSubject"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsSubject"));
            }

            if (Database.TableExists("OwmsTheme"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsTheme"));
            }

            // This is the last check, and any table not named in this list is left in place.
            if (Database.TableExists("OwmsZipcodeLocation"))
            {
                ScriptExecuter.Try(() => Database.RemoveTable("OwmsZipcodeLocation"));
            }
        }
    }
}
