/*
 * Migration 20111108133500 creates the EntityLinkDetail table of string-keyed object records and
 * adds a primary key on EntityLinkDetailId once the table exists. Down drops the whole table. Both
 * methods set the logger first and pass each database call to ScriptExecuter.Try.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20111108133500)]
    public  class CreateEntityLinkDetailTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            //SQLServer, MySql
            ScriptExecuter.Try(() => Database.RemoveTable("EntityLinkDetail"));
        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            // ObjectId starts at 128 characters and ObjectData at 8500. ObjectSource and
            // ObjectContentType get no length, so they take the provider's default string length.
            ScriptExecuter.Try(() => Database.AddTable("EntityLinkDetail",
                                                       new Column("EntityLinkDetailId", DbType.String, 32, ColumnProperty.NotNull),
                                                       new Column("ObjectId", DbType.String, 128, ColumnProperty.NotNull),
                                                       new Column("ObjectSource", DbType.String, ColumnProperty.NotNull),
                                                       new Column("ObjectContentType", DbType.String, ColumnProperty.NotNull),
                                                       new Column("ObjectData", DbType.String, 8500, ColumnProperty.NotNull)));
          
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_EntityLinkDetail", "EntityLinkDetail", new string[] { "EntityLinkDetailId" }));
        }
    }
}
