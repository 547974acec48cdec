/*
 * Migration 20160422102700 widens EntityLinkDetail.ObjectId from the 128 characters it was created
 * with to 255. It makes one provider-scoped call each for MySQL, SQL Server and Oracle.
 */
using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    // Changes the ObjectId length to 255.
    [Migration(20160422102700)]
    public class ModifyObjectIdInELDTable : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => Database["MySql"] .ChangeColumn("EntityLinkDetail", new Column("ObjectId", DbType.String, 255, ColumnProperty.NotNull)));
            
            ScriptExecuter.Try(() => Database["SqlServer"]
                                         .ChangeColumn("EntityLinkDetail", new Column("ObjectId", DbType.String, 255, ColumnProperty.NotNull)));

            // The Oracle MODIFY names only the type, which keeps the column's existing NOT NULL.
            // This matches the NotNull passed to ChangeColumn above.
            ScriptExecuter.Try(() => Database["Oracle"]
                                      .ExecuteNonQuery("ALTER TABLE EntityLinkDetail MODIFY ObjectId NVARCHAR2(255)"));
        }
    }
}
