using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr.Theme
{
    /// <summary>
    /// Creates the Theme and ThemeSetting tables of the themes store (157), which the later Theme
    /// migrations change; it runs before them.
    /// </summary>
    [Migration(20190416160400)]
    public class CreateThemeTables : Migration
    {
        public override void Down()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.RemoveTable("ThemeSetting"));
            ScriptExecuter.Try(() => Database.RemoveTable("Theme"));
        }

        public override void Up()
        {
            Database.Logger = CdrDBLogger.NewCdrDBLogger;
            ScriptExecuter.Try(() => Database.AddTable("Theme",
                new Column("ThemeId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("Title", DbType.String, 255, ColumnProperty.NotNull),
                new Column("Description", DbType.String, 4000, ColumnProperty.Null),
                new Column("Keywords", DbType.String, 255, ColumnProperty.Null),
                new Column("CreatedBy", DbType.String, 64, ColumnProperty.Null),
                new Column("ShowOnDashboard", DbType.Boolean, ColumnProperty.Null),
                new Column("SourceConfigurationId", DbType.String, 255, ColumnProperty.Null),
                new Column("IsPublished", DbType.Boolean, ColumnProperty.Null),
                new Column("LastChangedDate", DbType.DateTime, ColumnProperty.Null)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_Theme", "Theme", new string[] { "ThemeId" }));
            ScriptExecuter.Try(() => Database.AddTable("ThemeSetting",
                new Column("ThemeSettingId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("ThemeId", DbType.String, 32, ColumnProperty.NotNull),
                new Column("SectionType", DbType.Int16, ColumnProperty.NotNull),
                new Column("Ordering", DbType.Int32, ColumnProperty.NotNull)));
            ScriptExecuter.Try(() => Database.AddPrimaryKey("PK_ThemeSetting", "ThemeSetting", new string[] { "ThemeSettingId" }));
        }
    }
}
