/*
 * Indexes TicketThirdParty.TicketId with a raw CREATE INDEX inside ScriptExecuter.Try after the
 * CDR logger is set, so lookups of third parties by ticket id can use it; Down is empty.
 */
using System;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20181227101500)]
    public class AddIndexCreateTicketThirdPartyTable : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 Database.ExecuteNonQuery("Create Index IDX_TicketThirdParty_TicketId On TicketThirdParty(TicketId)");
             });

        }

        public override void Down()
        {
        }
    }
}
