/*
 * Maps application settings to the APPLICATIONSETTINGS table in the native schema over the native
 * connection, together with the category table each setting points to. The category has to be
 * mapped here as well, because every setting carries a required Category navigation.
 * OnModelCreating also picks the mapping of two flag columns by checking whether the connection
 * object's text names an Oracle provider.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class ApplicationSettingContext : DbContext
    {
        public ApplicationSettingContext()
            : base("name=dbConnectionNative")
        {
            Database.SetInitializer<ApplicationSettingContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionNative;
        }

        public DbSet<ApplicationSetting> CachedApplicationSettings { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ApplicationSettingCategory>().ToTable("APPLICATIONSETTINGSCATEGORY", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<ApplicationSettingCategory>().HasKey(t => t.ID);
            modelBuilder.Entity<ApplicationSettingCategory>().Property(t => t.ID).HasColumnName("APPLICATIONSETTINGSCATEGORYID");
            modelBuilder.Entity<ApplicationSettingCategory>().Ignore(t => t.SETTINGSNAMEVALUE);
            modelBuilder.Entity<ApplicationSettingCategory>().Ignore(t => t.SETTINGSDESCRIPTIONVALUE);

            modelBuilder.Entity<ApplicationSetting>().ToTable("APPLICATIONSETTINGS", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<ApplicationSetting>().HasKey(t => t.ID);
            modelBuilder.Entity<ApplicationSetting>().Property(t => t.ID).HasColumnName("APPLICATIONSETTINGID");
            // Each setting row's APPLICATIONSETTINGSCATEGORYID must reference a category, and
            // WithMany() leaves the category without a collection of its settings.
            modelBuilder.Entity<ApplicationSetting>().HasRequired(t => t.Category).WithMany().HasForeignKey(c => c.APPLICATIONSETTINGSCATEGORYID);
            // NAMEVALUE and ISWEBCONFIGSETTING have no columns, so they are never loaded from or
            // saved to the table.
            modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.NAMEVALUE);
            modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.ISWEBCONFIGSETTING);
            // EF builds the model once per context type and caches it, so this check runs when the
            // context is first used. Under Oracle, the ISSETTINGVISIBLE column fills
            // SETTINGVISIBLE and ISADVANCED fills ADVANCED. With any other provider, those columns
            // fill the ISSETTINGVISIBLE and ISADVANCED properties by name convention.
            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.ISSETTINGVISIBLE);
                modelBuilder.Entity<ApplicationSetting>().Property(t => t.SETTINGVISIBLE).HasColumnName("ISSETTINGVISIBLE");
                modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.ISADVANCED);
                modelBuilder.Entity<ApplicationSetting>().Property(t => t.ADVANCED).HasColumnName("ISADVANCED");
            }
            else
            {
                modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.ADVANCED);
                modelBuilder.Entity<ApplicationSetting>().Ignore(t => t.SETTINGVISIBLE);
            }
        }
    }
}
