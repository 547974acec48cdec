/*
 * Creates the ApiUsers table, which holds a client id, client secret, claims text, and creation
 * and expiry times per user. Up adds the table and then a primary key on UserId, which allows at
 * most one row per user, and Down drops the table. Every column is required, so an insert must
 * supply all six values.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native.User
{
    [Migration(20250925000018L)]
    public class CreateApiUserTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("ApiUsers");
            });
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                Database.AddTable("ApiUsers",
                    new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                    new Column("ClientId", DbType.String, 128, ColumnProperty.NotNull),
                    new Column("ClientSecret", DbType.String, 500, ColumnProperty.NotNull),
                    new Column("Claims", DbType.String, 500, ColumnProperty.NotNull),
                    new Column("CreatedDate", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("ExpireDate", DbType.DateTime, ColumnProperty.NotNull)
                    );
            });

            Dorneno.Kcs.Databases.Logger.ScriptExecuter.Try(() =>
            {
                // The key is on UserId rather than ClientId, so this table does not keep ClientId
                // values unique.
                Database.AddPrimaryKey("PK_ApiUsers", "ApiUsers", new string[] { "UserId" } );
            });
        }
    }
}
