using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Adds 'IsNative' field to 'UserGroup' table.
	/// </summary>
	[Migration(20191030160500L)]
	public class AddIsNativeFieldToUserGroupTable : Migration
	{
		/// <summary>
		/// This method is invoked when downgrading Migrations.
		/// </summary>
		public override void Down()
		{
		}

		/// <summary>
		/// This method is invoked when upgrading Migrations.
		/// </summary>
		public override void Up()
		{
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                // New column defaults to 0, so existing groups count as not native.
                Database.AddColumn("UserGroup", "IsNative", DbType.Boolean, "0");
            });

            ScriptExecuter.Try(() =>
            {
                // With no where clause this sets IsNative to 0 on every existing row, covering
                // providers that leave the new column empty.
                Database.Update("UserGroup", new string[] { "IsNative" }, new string[] { "0" });
            });
		}
	}
}
