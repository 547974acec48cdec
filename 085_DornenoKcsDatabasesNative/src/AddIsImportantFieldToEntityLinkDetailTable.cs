using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{   /// <summary>
    /// for adding the IsImportant column to the EntityLinkDetail table.
    /// </summary>
    [Migration(20200203164500)]
    public class AddIsImportantFieldToEntityLinkDetailTable : Migration
    {

        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => this.Database.RemoveColumn("EntityLinkDetail", "IsImportant"));
        }

        /// <summary>
        /// Adds the IsImportant flag with a default of 0, which is false.
        /// </summary>
        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            
            // The default covers new inserts.
            ScriptExecuter.Try(() => this.Database.AddColumn("EntityLinkDetail", "IsImportant", DbType.Boolean, "0"));
            
            // Update existing rows to IsImportant = false to prevent NULL values for existing references 
            ScriptExecuter.Try(() => this.Database.Update("EntityLinkDetail", new[] {"IsImportant"}, new[] {"0"}));
        }
    }
}
