/*
 * Adds a nullable ContactPhoneNumber string column to ContactMoment; Down reverses it by dropping
 * the column, which discards any stored values.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <summary>
    /// This version number is just above the ContactPerson migration's, so the two run in that
    /// order.
    /// </summary>
    [Migration(20130530192000)]
    public class AddContactPhoneNumberFieldToContactMomentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveColumn("ContactMoment", "ContactPhoneNumber"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ContactPhoneNumber", DbType.String, ColumnProperty.Null));
        }
    }
}
