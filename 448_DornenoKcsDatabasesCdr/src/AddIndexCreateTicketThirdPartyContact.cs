/*
 * Indexes TicketThirdPartyContact.TicketThirdPartyId, the 32-character column holding a
 * TicketThirdParty id, with a raw CREATE INDEX inside ScriptExecuter.Try after the CDR logger is
 * set; Down is empty.
 */
using System;
using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20181231180600)]
    public class AddIndexCreateTicketThirdPartyContact : Migration
    {
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
             delegate
             {
                 Database.ExecuteNonQuery("Create Index IDX_TTPC_TicketThirdPartyId On TicketThirdPartyContact(TicketThirdPartyId)");
             });

        }

        public override void Down()
        {
        }
    }
}
