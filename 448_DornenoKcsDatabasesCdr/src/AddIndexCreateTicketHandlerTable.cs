/*
 * Indexes TicketHandler.HandlerId with a raw CREATE INDEX run inside ScriptExecuter.Try, after the
 * CDR logger is put on Database; Down is empty, so migrating down leaves the index in place.
 */
using System;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20181227123200)]
    public class AddIndexCreateTicketHandlerTable : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 Database.ExecuteNonQuery("Create Index IDX_TicketHandler_HandlerId On TicketHandler(HandlerId)");
             });

        }

        public override void Down()
        {
        }
    }
}
