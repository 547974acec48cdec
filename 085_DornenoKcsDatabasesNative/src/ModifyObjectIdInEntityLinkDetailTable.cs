using System.Data;
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;

namespace Dorneno.Kcs.Databases.Native
{
    // Changes the ObjectId length to 800.
    [Migration(20211115144500)]
    public class ModifyObjectIdInEntityLinkDetailTable : Migration
    {
        public override void Down()
        {

        }

        /// <summary>
        /// Widens ObjectId to 800. This Column keeps the NotNull property of the change to 255.
        /// </summary>
        public override void Up()
        {
            Database.Logger = NativeDBLogger.NewNativeDBLogger;

            ScriptExecuter.Try(() => Database["MySql"].ChangeColumn("EntityLinkDetail", new Column("ObjectId", DbType.String, 800, ColumnProperty.NotNull)));

            ScriptExecuter.Try(() => Database["SqlServer"].ChangeColumn("EntityLinkDetail", new Column("ObjectId", DbType.String, 800, ColumnProperty.NotNull)));

            ScriptExecuter.Try(() => Database["Oracle"].ExecuteNonQuery("ALTER TABLE EntityLinkDetail MODIFY ObjectId NVARCHAR2(800)"));
            
        }
    }
}
