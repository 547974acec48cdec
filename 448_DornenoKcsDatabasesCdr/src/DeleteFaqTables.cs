/*
 * Drops eight older Faq* tables that exist and cannot be reversed. Each TableExists check runs
 * just before its removal, so the migration works on a database that never had some of these
 * tables. The Faq table made by CreateFaqTable is not in the list.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Migrator.Framework;
    using Dorneno.Kcs.Databases.Logger;

    [Migration(20151201114500)]
    public class DeleteFaqTables : Migration
    {
        /// <summary>
        /// Down is empty, so rollback leaves the schema as it is.
        /// </summary>
        public override void Down()
        {
            //INTENTIONALLY LEFT BLANK. TABLES SHOULD NOT BE RECREATED!
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // Tables go in the order written, with FaqRevision last. If constraints link them,
            // keep dependent tables ahead of the ones they reference.
            if (Database.TableExists("FaqChannelQuestionAnswer")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqChannelQuestionAnswer"); });
            if (Database.TableExists("FaqInformationObject")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqInformationObject"); });
            if (Database.TableExists("FaqMetadata")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqMetadata"); });
            if (Database.TableExists("FaqQuestionAnswer")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqQuestionAnswer"); });
            if (Database.TableExists("FaqReference")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqReference"); });
            if (Database.TableExists("FaqRelatedProducts")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqRelatedProducts"); });
            if (Database.TableExists("FaqRelatedQuestions")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqRelatedQuestions"); });
            if (Database.TableExists("FaqRevision")) ScriptExecuter.Try(delegate { Database.RemoveTable("FaqRevision"); });
        }
    }
}
