/*
 * Adds a nullable EmailAddress column of up to 100 characters to EntityHistory on Up and removes
 * it on Down, each change run through ScriptExecuter.Try so a failure is discarded rather than
 * thrown.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.History
{
    /// <summary>
    /// The underscore is a C# digit separator, so the version value is 20230626182500.
    /// </summary>
    [Migration(2023062618_2500)]
    public class AddEmailAddressFieldToEntityHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveColumn("EntityHistory", "EmailAddress");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.AddColumn("EntityHistory", "EmailAddress", DbType.String, 100, ColumnProperty.Null);
            });
        }
    }
}
