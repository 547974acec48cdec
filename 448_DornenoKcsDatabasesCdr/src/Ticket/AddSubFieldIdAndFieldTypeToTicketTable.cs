/*
 * Adds two nullable columns to TicketFieldData, a 64-character SubFieldId and a 16-bit FieldType,
 * each in its own ScriptExecuter.Try after the CDR logger is set; Down is empty.
 */
using System;
using Migrator.Framework;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Cdr.Ticket
{
    [Migration(20181002141500)]
    public class AddSubFieldIdAndFieldTypeToTicketTable : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(
                        delegate
                        {
                            // The column is nullable, so rows already in the table need no value
                            // when it is added.
                            Database.AddColumn("TicketFieldData", "SubFieldId", DbType.String, 64, ColumnProperty.Null);
                        });
            ScriptExecuter.Try(
                        delegate
                        {
                            Database.AddColumn("TicketFieldData", "FieldType", DbType.Int16, ColumnProperty.Null);
                        });           
        }
    }

}
