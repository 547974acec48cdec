using Migrator.Framework;
using Dorneno.Kcs.Databases.Logger;
using System.Data;
using System;

namespace Dorneno.Kcs.Databases.Cdr
{
    /// <seealso cref="Migrator.Framework.Migration" />
    [Migration(20190314125000L)]
    public class AddIsHiddenFieldToNotificationMessageTable : Migration
    {
        /// <summary>
        /// Changes the database to the old version.
        /// </summary>
        public override void Down()
        {
        }

        /// <summary>
        /// Changes the database to the new version.
        /// With 'Up' method we can perform an incremental change,
        /// with 'Down' method we can revert this incremental change.
        /// </summary>
        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // The "0" default covers new rows; the update below sets every existing row to 0.
            ScriptExecuter.Try(() => Database.AddColumn("NotificationMessage", "IsHidden", DbType.Boolean, "0"));
            // With no where clause this updates every row; it runs only in Up, and Down leaves
            // IsHidden in place.
            ScriptExecuter.Try(() => Database.Update("NotificationMessage", new string[] { "IsHidden" }, new string[] { "0" }));
        }
    }
}
