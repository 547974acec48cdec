using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
	/// <summary>
	/// Adds 'IsNative' field to 'UserUserGroupRelationship' table.
	/// </summary>
	[Migration(20191031160500L)]
	public class AddIsNativeFieldToUserUserGroupTable : Migration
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
                // New column defaults to 0, so existing memberships count as not native.
                Database.AddColumn("UserUserGroupRelationship", "IsNative", DbType.Boolean, "0");
            });

            ScriptExecuter.Try(() =>
            {
                // With no filter this sets IsNative to 0 on every existing membership, so none is
                // left without a value.
                Database.Update("UserUserGroupRelationship", new string[] { "IsNative" }, new string[] { "0" });
            });
		}
	}
}
