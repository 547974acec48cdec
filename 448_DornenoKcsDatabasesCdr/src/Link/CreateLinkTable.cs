using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Link
{
    /// <summary>
    /// Creates the Link table of the links store (112), which no other migration creates.
    /// </summary>
    [Migration(20190416160410)]
    public class CreateLinkTable : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("Link"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("Link",
                new Column("LinkId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Title", DbType.String, 255, ColumnProperty.NotNull),
                new Column("Description", DbType.String, 4000, ColumnProperty.Null),
                new Column("Url", DbType.String, 2000, ColumnProperty.NotNull),
                new Column("CreatedById", DbType.String, 64, ColumnProperty.Null),
                new Column("ShowOnDashboard", DbType.Boolean, ColumnProperty.Null),
                new Column("ManageLocalGroupPrivilege", DbType.String, 2000, ColumnProperty.Null),
                new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Link", "Link", new string[] { "LinkId" }));
        }
    }
}
