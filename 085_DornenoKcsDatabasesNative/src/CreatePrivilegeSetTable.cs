/*
 * Migration that creates PrivilegeSet, a named group identified by a 32-character string id, with
 * an optional LastChangedDate. The primary key is added in a second Try step. Down drops the
 * table.
 */
using Migrator.Framework;
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;

namespace Dorneno.Kcs.Databases.Native
{
    /// <summary>
    /// Version …022 must stay below the versions of PrivilegeSetItem, UserPrivilegeSet and
    /// UserGroupPrivilegeSet, whose foreign keys point here.
    /// </summary>
    [Migration(20110101000022)]
    public class CreatePrivilegeSetTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate() {
            Database.RemoveTable("PrivilegeSet");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(delegate()
            {
                // Name is created without a length, so its size is left to the provider's default
                // for strings.
                Database.AddTable("PrivilegeSet",
                  new Column("PrivilegeSetId", DbType.String, 32, ColumnProperty.NotNull),
                  new Column("Name", DbType.String, ColumnProperty.NotNull),
                  new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)
                );
            });

            ScriptExecuter.Try(delegate()
            {
                Database.AddPrimaryKey("PK_PrivilegeSet", "PrivilegeSet", "PrivilegeSetId");
            });
        }
    }
}
