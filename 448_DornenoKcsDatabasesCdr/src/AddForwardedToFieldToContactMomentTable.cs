/*
 * Migration that adds four ContactMoment columns: ForwardedToType and HandledOnBehalfType as
 * nullable Int16, and ForwardedTo and HandledOnBehalf as nullable strings. Each step is a separate
 * ScriptExecuter.Try call, and Down makes no change.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20221117154500)]
    public class AddForwardedToFieldToContactMomentTable : Migration
    {
        public override void Down()
        {            
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ForwardedToType", DbType.Int16, ColumnProperty.Null));
            // This runs after the column exists and has no filter, so every existing row gets 0
            // instead of null. Rows inserted later still start as null because the column has no
            // default.
            ScriptExecuter.Try(() => Database.Update("ContactMoment", new[] { "ForwardedToType" }, new[] { "0" }));
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "ForwardedTo", DbType.String, ColumnProperty.Null));
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "HandledOnBehalfType", DbType.Int16, ColumnProperty.Null));
            ScriptExecuter.Try(() => Database.Update("ContactMoment", new[] { "HandledOnBehalfType" }, new[] { "0" }));
            ScriptExecuter.Try(() => Database.AddColumn("ContactMoment", "HandledOnBehalf", DbType.String, ColumnProperty.Null));
        }
    }
}
