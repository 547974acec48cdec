/*
 * Migration that creates UserDocumentRelationship, pairing a nullable 64-character UserId with a
 * nullable 256-character DocumentId under a 32-character id. Up adds, in order, the table, its
 * primary key and a unique constraint on DocumentId. Down drops the table, and both constraints go
 * with it.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    [Migration(20210629000041)]
    public class CreateUserDocumentRelationshipTable: Migration
    {
        public override void Down()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("UserDocumentRelationship"));
        }

        public override void Up()
        {
            base.Database.Logger = NativeDBLogger.NewNativeDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("UserDocumentRelationship",
                                                       new Column("UserDocumentRelationshipId", DbType.String, 32,
                                                                  ColumnProperty.NotNull),
                                                       new Column("UserId", DbType.String, 64, ColumnProperty.Null),
                                                       new Column("DocumentId", DbType.String, 256,
                                                                  ColumnProperty.Null)));
            // Makes UserDocumentRelationshipId the primary key; it must follow AddTable.
            ScriptExecuter.Try(
                () =>Database.AddPrimaryKey("PK_UserDocumentRelationship", "UserDocumentRelationship",
                                                        new string[] {"UserDocumentRelationshipId"}));
            // Each DocumentId can appear in at most one row, so a document maps to a single user
            // here. DocumentId is nullable, and how many null rows a unique constraint allows
            // differs between database engines.
            ScriptExecuter.Try(
                () =>Database.AddUniqueConstraint("UK_DocumentId", "UserDocumentRelationship","DocumentId"));
        }
    }
}
