/*
 * Drops up to 25 legacy tables, each guarded by a TableExists check, so only the tables present
 * are removed and a database holding any subset of them can run Up. Each drop is its own
 * ScriptExecuter.Try step, and the steps run top to bottom. A table whose name extends another's
 * with a suffix, such as Task_HistoryList before Task, is dropped before that table. The Report_
 * tables created at lower version numbers are not in the list and survive.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Report
{
    [Migration(20150522131500)]
    public class DeleteOldReportTables : Migration
    {
        public override void Up()
        {
            // The logger is assigned before the first TableExists call, so the existence checks as
            // well as the drops run with it in place.
            Database.Logger = ReportDBLogger.NewReportDBLogger;

            #region BaseTable_Address
            // TableExists is evaluated here, outside the Try wrapper, when Up reaches this line;
            // only the RemoveTable call is handed to ScriptExecuter.Try. For a database without
            // BaseTable_Address the condition is false and nothing is passed on.
            if(Database.TableExists("BaseTable_Address"))
            {
                // The drop is wrapped in a lambda passed to ExecuteScript, so it runs only when
                // ScriptExecuter.Try invokes it, not when the object is created.
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Address");
                       }));
            }
            #endregion

            #region BaseTable_CaseEntity
            if(Database.TableExists("BaseTable_CaseEntity"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_CaseEntity");
                       }));
            }
            #endregion

            #region BaseTable_CaseType
            if(Database.TableExists("BaseTable_CaseType"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_CaseType");
                       }));
            }
            #endregion

            #region BaseTable_ContactHistory
            // BaseTable_ContactHistory is a different table from ContactHistory further down; each
            // name is checked and dropped on its own.
            if(Database.TableExists("BaseTable_ContactHistory"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_ContactHistory");
                       }));
            }
            #endregion

            #region BaseTable_Department
            if(Database.TableExists("BaseTable_Department"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Department");
                       }));
            }
            #endregion

            #region BaseTable_Document
            // BaseTable_Document and, below, BaseTable_Employee differ from Report_Document and
            // Report_Employee; only the exact names given here are removed.
            if(Database.TableExists("BaseTable_Document"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Document");
                       }));
            }
            #endregion

            #region BaseTable_EmailHeader
            if(Database.TableExists("BaseTable_EmailHeader"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_EmailHeader");
                       }));
            }
            #endregion

            #region BaseTable_Employee
            if(Database.TableExists("BaseTable_Employee"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Employee");
                       }));
            }
            #endregion

            #region BaseTable_NoteEntity
            if(Database.TableExists("BaseTable_NoteEntity"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_NoteEntity");
                       }));
            }
            #endregion

            #region BaseTable_Organization
            if(Database.TableExists("BaseTable_Organization"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Organization");
                       }));
            }
            #endregion

            #region BaseTable_Person
            if(Database.TableExists("BaseTable_Person"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Person");
                       }));
            }
            #endregion

            #region BaseTable_Product
            if(Database.TableExists("BaseTable_Product"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Product");
                       }));
            }
            #endregion

            #region BaseTable_QuestionAnswer
            if(Database.TableExists("BaseTable_QuestionAnswer"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_QuestionAnswer");
                       }));
            }
            #endregion

            #region BaseTable_Script
            if(Database.TableExists("BaseTable_Script"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Script");
                       }));
            }
            #endregion

            #region BaseTable_Task
            // BaseTable_Task is independent of the Task table handled last. A database may hold
            // either, both or neither, and each check covers one name.
            if(Database.TableExists("BaseTable_Task"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("BaseTable_Task");
                       }));
            }
            #endregion

            #region ContactHistory_ContactObjects
            // ContactHistory_ContactObjects is dropped before ContactHistory. If it holds a
            // foreign key to ContactHistory, the database refuses to drop ContactHistory while it
            // exists, so this one goes first.
            if(Database.TableExists("ContactHistory_ContactObjects"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("ContactHistory_ContactObjects");
                       }));
            }
            #endregion

            #region ContactHistory
            if(Database.TableExists("ContactHistory"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("ContactHistory");
                       }));
            }
            #endregion

            #region HealthCheck_Results
            // HealthCheck_Results goes before HealthCheck, in the same order as the ContactHistory
            // pair.
            if(Database.TableExists("HealthCheck_Results"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("HealthCheck_Results");
                       }));
            }
            #endregion

            #region HealthCheck
            // Dropping a table also removes its own indexes and keys, so no block needs separate
            // steps for them.
            if(Database.TableExists("HealthCheck"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("HealthCheck");
                       }));
            }
            #endregion

            #region MessageLog
            // MessageLog and PhoneLog have no suffixed counterpart in this list.
            if(Database.TableExists("MessageLog"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("MessageLog");
                       }));
            }
            #endregion

            #region PhoneLog
            if(Database.TableExists("PhoneLog"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("PhoneLog");
                       }));
            }
            #endregion

            #region Task_RelatedEntityList
            // The three Task_ tables are dropped before Task, with Task_HistoryList_HandlerList
            // ahead of Task_HistoryList, so each longer name goes before the shorter one it
            // extends.
            if(Database.TableExists("Task_RelatedEntityList"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("Task_RelatedEntityList");
                       }));
            }
            #endregion

            #region Task_HistoryList_HandlerList
            if(Database.TableExists("Task_HistoryList_HandlerList"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("Task_HistoryList_HandlerList");
                       }));
            }
            #endregion

            #region Task_HistoryList
            if(Database.TableExists("Task_HistoryList"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("Task_HistoryList");
                       }));
            }
            #endregion

            #region Task
            // Task comes last. Trace: if only Task_HistoryList and Task exist, the checks for
            // Task_RelatedEntityList and Task_HistoryList_HandlerList are false and skipped,
            // Task_HistoryList is dropped, and then Task.
            if(Database.TableExists("Task"))
            {
                ScriptExecuter.Try(new ExecuteScript(() =>
                       {
                           Database.RemoveTable("Task");
                       }));
            }
            #endregion
        }


        /// <summary>
        /// Down leaves the schema as it is, so rolling back below this version does not bring any
        /// of these tables back.
        /// </summary>
        public override void Down()
        {

        }
    }
}
