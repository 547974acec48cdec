/*
 * Creates the EmailBasketAddress table, keyed by a 32-character EmailBasketAddressId and holding a
 * required EmailAddress, and removes it on rollback. The logger is set before any schema work in
 * both Up and Down. The primary key is added in its own Try call after the table, so the table
 * step must run first.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Dorneno.Kcs.Databases.Logger;
    using Migrator.Framework;
    using System.Data;

    [Migration(20110101000069)]
    public class CreateEmailBasketAddressTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
                {
                    Database.RemoveTable("EmailBasketAddress");
                });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                Database.AddTable("EmailBasketAddress",
                    new Column("EmailBasketAddressId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("EmailAddress", DbType.String, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_EmailBasketAddress", "EmailBasketAddress", new[] { "EmailBasketAddressId" }); });
        }
    }
}
