/*
 * Creates the Faq table, with one row per FAQ holding its name, description, keywords, source,
 * last update time and a deletion flag, and drops it on rollback. Up creates the table, adds a
 * primary key on the separate Id column, and then adds two plain indexes with raw SQL.
 */
namespace Dorneno.Kcs.Databases.Cdr
{
    using Dorneno.Kcs.Databases.Logger;
    using Migrator.Framework;
    using System.Data;

    /// <summary>
    /// Version 20230115191000 is above DeleteFaqTables' 20151201114500, so that cleanup runs first
    /// and never touches this table.
    /// </summary>
    [Migration(20230115191000)]
    public class CreateFaqTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(delegate
            {
                Database.RemoveTable("Faq");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(delegate
            {
                // FaqId is distinct from the Id key and gets no unique constraint, so several rows
                // may share one FaqId. Description and Keywords may be null and allow up to 8500
                // characters, far more than the other text columns.
                Database.AddTable("Faq",
                    new Column("Id", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("FaqId", DbType.String, ColumnProperty.NotNull),
                    new Column("Name", DbType.String, ColumnProperty.NotNull),
                    new Column("Description", DbType.String, 8500, ColumnProperty.Null),
                    new Column("Keywords", DbType.String, 8500, ColumnProperty.Null),
                    new Column("ObjectSource", DbType.String, ColumnProperty.NotNull),
                    new Column("LastUpdatedOn", DbType.DateTime, ColumnProperty.NotNull),
                    new Column("IsDeleted", DbType.Boolean, ColumnProperty.NotNull));
            });

            ScriptExecuter.Try(delegate { Database.AddPrimaryKey("PK_Faq", "Faq", new[] { "Id" }); });

            // Both indexes are created with raw SQL sent unchanged to the connected database, not
            // with the framework's API. They cover lookups by FaqId and by Name, and neither is
            // unique.
            ScriptExecuter.Try(delegate { Database.ExecuteNonQuery("Create Index IDX_FAQ_FaqId On Faq(FaqId)"); });
            ScriptExecuter.Try(delegate { Database.ExecuteNonQuery("Create Index IDX_FAQ_Name On Faq(Name)"); });
        }
    }
}
