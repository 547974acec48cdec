/*
 * Adds a ContactHistoryType Int16 column to ContactMoment on Up and drops it, with its data, on
 * Down.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110520151500)]
	public class AddContactHistoryTypeFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ContactHistoryType"));
        }
        
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            // No ColumnProperty is passed here, unlike most added columns, so nullability is left
            // to this AddColumn overload's default.
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ContactHistoryType", DbType.Int16));
        }
    }
}
