/*
 * Creates the Team table with a 32-character Id, a required Name, a required UserIds text column
 * of up to 8500 characters, and optional Description and LastChangedDate columns. Up adds the
 * table and then the primary key on Id, and Down drops it.
 */
using System;
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20191023000032L)]
    public class CreateTeamTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("Team");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() =>
            {
                // UserIds is plain text, and no foreign key ties its contents to Users.
                Database.AddTable("Team",
                    new Column("Id", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("Name", DbType.String, ColumnProperty.NotNull),
                    new Column("UserIds", DbType.String, 8500, ColumnProperty.NotNull),
                    new Column("Description", DbType.String, ColumnProperty.Null),
                    new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null));
            });

            ScriptExecuter.Try(() =>
            {
                // This overload takes the key column as a single string instead of an array.
                Database.AddPrimaryKey("PK_Team", "Team", "Id");
            });
        }
    }
}
