/*
 * Maps the ApplicationSettingCategory entity onto the APPLICATIONSETTINGSCATEGORY table in the
 * native schema, reached through the native connection string. The constructor picks the
 * connection and turns off database initialization. OnModelCreating supplies the table, key and
 * column mapping that EF uses when it first builds the model.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class ApplicationSettingCategoryContext : DbContext
    {
        public ApplicationSettingCategoryContext()
            : base("name=dbConnectionNative")
        {
            // With a null initializer EF never creates or migrates the database, so the table must
            // already exist with these columns.
            Database.SetInitializer<ApplicationSettingCategoryContext>(null);
            // The base constructor needs a dbConnectionNative entry in configuration, but the
            // connection string it finds there is replaced here by
            // WebApiConfig.DbConnectionNative.
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionNative;
        }

        public DbSet<ApplicationSettingCategory> CachedApplicationSettingsCategory { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ApplicationSettingCategory>().ToTable("APPLICATIONSETTINGSCATEGORY", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<ApplicationSettingCategory>().HasKey(t => t.ID);
            modelBuilder.Entity<ApplicationSettingCategory>().Property(t => t.ID).HasColumnName("APPLICATIONSETTINGSCATEGORYID");
            modelBuilder.Entity<ApplicationSettingCategory>().Property(t => t.NAMEKEY).HasColumnName("NAMEKEY");
            modelBuilder.Entity<ApplicationSettingCategory>().Property(t => t.DESCRIPTIONKEY).HasColumnName("DESCRIPTIONKEY");
            // The name and description values have no columns, so EF neither reads nor writes
            // them.
            modelBuilder.Entity<ApplicationSettingCategory>().Ignore(t => t.SETTINGSNAMEVALUE);
            modelBuilder.Entity<ApplicationSettingCategory>().Ignore(t => t.SETTINGSDESCRIPTIONVALUE);
        }
    }
}
