/*
 * Creates the ProductEForm table keyed on a 32-character ProductEFormId and adds its primary key;
 * Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20121210191000)]
    public class CreateProductEFormTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try((() =>
                Database.RemoveTable("ProductEForm"))
            );
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            // ObjectId, Description and Url are NOT NULL but have no length, so they take the
            // provider default. ModifyObjectIdInProductEFormTable later widens ObjectId to 800,
            // and later migrations add EFormLevel and IsPrefillable.
            ScriptExecuter.Try((() =>
                Database.AddTable("ProductEForm",
                new Column("ProductEFormId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ObjectId", DbType.String, ColumnProperty.NotNull),
                new Column("ObjectSource", DbType.String, ColumnProperty.Null),
                new Column("Description", DbType.String, ColumnProperty.NotNull),
                new Column("Url", DbType.String, ColumnProperty.NotNull)))
            );
            ScriptExecuter.Try((() =>
                Database.AddPrimaryKey("PK_ProductEForm", "ProductEForm", "ProductEFormId"))
            );
        }
    }
}
