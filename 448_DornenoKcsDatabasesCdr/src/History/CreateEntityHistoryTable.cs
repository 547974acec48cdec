/*
 * Creates the EntityHistory table on Up and drops it on Down. Both methods set Database.Logger
 * first and run the schema change inside ScriptExecuter.Try, which swallows any exception, so an
 * existing table on Up or a missing one on Down still lets the migration complete without error.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.History
{
    [Migration(20180308110000)]
    public class CreateEntityHistoryTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                Database.RemoveTable("EntityHistory");
            });
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() =>
            {
                // Id is a 64-character NotNull string, and the current, previous and display value
                // columns allow up to 8500 characters and nulls. ModifyIdFieldInEntityHistoryTable
                // and ModifyObjectIdFieldInEntityHistoryTable later alter Id and ObjectId, so a
                // column change here should be weighed against them.
                Database.AddTable("EntityHistory",
                         new Column("Id", DbType.String, 64, ColumnProperty.NotNull),
                         new Column("ObjectSource", DbType.String, ColumnProperty.NotNull),
                         new Column("ObjectType", DbType.String, ColumnProperty.NotNull),
                         new Column("ObjectId", DbType.String, ColumnProperty.NotNull),
                         new Column("OnDateTime", DbType.DateTime, ColumnProperty.NotNull),
                         new Column("UserId", DbType.String, 64, ColumnProperty.NotNull),
                         new Column("Action", DbType.Int16, ColumnProperty.NotNull),
                         new Column("FieldName", DbType.String, ColumnProperty.Null),
                         new Column("CurrentValue", DbType.String, 8500, ColumnProperty.Null),
                         new Column("CurrentDisplayValue", DbType.String, 8500, ColumnProperty.Null),
                         new Column("PreviousValue", DbType.String, 8500, ColumnProperty.Null),
                         new Column("PreviousDisplayValue", DbType.String, 8500, ColumnProperty.Null)
                         );
            });
        }
    }
}
