/*
 * Migration 20151230180500 drops the Property, MessageEntityRelationship, Message and Namespace
 * tables in that order and skips any that are absent. An exception thrown in the try block is
 * logged and not rethrown.
 */
using System;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20151230180500)]
    public class DeleteOldCoreTables : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
        }

        public override void Up()
        {
            try
            {
                Database.Logger = NativeDBLogger.NewNativeDBLogger;
                if (Database.TableExists("Property"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("Property"));
                }

                if (Database.TableExists("MessageEntityRelationship"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("MessageEntityRelationship"));
                }

                if (Database.TableExists("Message"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("Message"));
                }

                if (Database.TableExists("Namespace"))
                {
                    ScriptExecuter.Try(() => Database.RemoveTable("Namespace"));
                }
            }
            catch (Exception ex)
            {
                // The logger is set as the first step of the try, so it is in place before any
                // drop can throw.
                Database.Logger.Exception(ex.Message, ex);
            }
        }
    }
}
