using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.File
{
    /// <summary>
    /// Creates the FileEntity table of the files store (273), which no other migration creates.
    /// </summary>
    [Migration(20190416160420)]
    public class CreateFileEntityTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("FileEntity"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("FileEntity",
                new Column("FileEntityId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Title", DbType.String, 255, ColumnProperty.NotNull),
                new Column("Description", DbType.String, 4000, ColumnProperty.Null),
                new Column("Name", DbType.String, 255, ColumnProperty.Null),
                new Column("CreatedById", DbType.String, 64, ColumnProperty.Null),
                new Column("CreatedOn", DbType.DateTime, ColumnProperty.NotNull),
                new Column("Path", DbType.String, 2000, ColumnProperty.Null),
                new Column("AttachmentType", DbType.Int16, ColumnProperty.NotNull),
                new Column("ManageLocalGroupPrivilege", DbType.String, 2000, ColumnProperty.Null),
                new Column("IsInternal", DbType.Boolean, ColumnProperty.Null),
                new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_FileEntity", "FileEntity", new string[] { "FileEntityId" }));
        }
    }
}
