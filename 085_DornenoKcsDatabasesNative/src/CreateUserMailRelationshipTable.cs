/*
 * Migration 20110101000041 creates the UserMailRelationship table, which pairs a UserId with an
 * EmailUniqueId. It adds a primary key on UserMailRelationshipId and a unique constraint on
 * EmailUniqueId. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{    
        [Migration(20110101000041)]
    public class CreateUserMailRelationshipTable : Migration
    {
        public override void Down()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("UserMailRelationship"));

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("UserMailRelationship",
                                                     new Column("UserMailRelationshipId", DbType.String, 32, ColumnProperty.NotNull),
                                                     new Column("UserId", DbType.String, 64, ColumnProperty.Null),
                                                     new Column("EmailUniqueId", DbType.String, 32, ColumnProperty.Null)));
         
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_UserMailRelationship", "UserMailRelationship", new string[] { "UserMailRelationshipId" }));

            // UK_EmailUniqueId allows each EmailUniqueId value in only one row. The column is
            // nullable, and how many NULLs the constraint accepts depends on the database engine.
            ScriptExecuter.Try(() => Database.AddUniqueConstraint("UK_EmailUniqueId", "UserMailRelationship", new string[] { "EmailUniqueId" }));

        }
    }
}
