/*
 * Migration whose Up drops five legacy tables, each only if TableExists reports it; Down only sets
 * the logger and recreates nothing, so rolling it back leaves those tables gone.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20151207151500)]
    public class DeleteOldConfigurationTables :Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
        }

        public override void Up()
        {
            // Catches anything thrown here, such as a failing TableExists call, and logs it
            // through the logger instead of letting it reach the caller.
            try
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;

                // The existence check lets Up succeed on databases that never had this table; the
                // same guard is repeated for each of the five tables.
                if (Database.TableExists("BottomStripContent"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("BottomStripContent"));
                }

                if (Database.TableExists("ContentMessageRelationship"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ContentMessageRelationship"));
                }

                if (Database.TableExists("MenuContent"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("MenuContent"));
                }

                if (Database.TableExists("ValidationCriteria"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("ValidationCriteria"));
                }
               
                if (Database.TableExists("Schedule"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("Schedule"));
                }     
            }
            catch (Exception exception)
            {
                // Logs the message and the exception and ends Up without rethrowing, so any tables
                // not yet reached are skipped.
                Database.Logger.Exception(exception.Message, exception);
            }
            
        }
    }
}
