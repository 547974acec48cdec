using System.Data;

using Migrator.Framework;

using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Provides migration for the installation
    /// </summary>
    [Migration(20230110143000L)]
    public class AddDepartmentFieldToTaskMailboxTable : Migration
    {

        #region Methods
        /// <summary>
        /// Reverses migration
        /// </summary>
        public override void Down()
        {

        }

        /// <summary>
        /// Migrates up.
        /// </summary>
        public override void Up()
        {
            // Set logger
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            // Department is nullable with no default, so existing mailboxes keep null.
            ScriptExecuter.Try(() =>
            {
                // Add column
                Database.AddColumn(
                    "TaskMailbox",
                    "Department",
                    DbType.String,
                    ColumnProperty.Null);
            });
        }
        #endregion
    }
}
