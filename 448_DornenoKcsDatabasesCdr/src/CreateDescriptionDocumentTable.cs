/*
 * Migration that creates DescriptionDocument, keyed by a 32-character DescriptionDocumentId. It
 * has a nullable Title, a nullable Description of up to 8500 characters and a required
 * 32-character EntityId. Down drops the table.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20110603144500)]
    public class CreateDescriptionDocumentTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.RemoveTable("DescriptionDocument"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;

            ScriptExecuter.Try(() => Database.AddTable("DescriptionDocument",
                    new Column("DescriptionDocumentId", DbType.String, 32, ColumnProperty.NotNull),
                    new Column("Title", DbType.String, ColumnProperty.Null),
                    new Column("Description", DbType.String, 8500, ColumnProperty.Null),
                    new Column("EntityId", DbType.String, 32, ColumnProperty.NotNull)
                )
            );

            // EntityId gets no foreign key or index here, so its values are not checked against
            // any table.
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_DescriptionDocument", "DescriptionDocument", "DescriptionDocumentId"));
        }
    }
}
