/*
 * Maps user settings to the USERSETTINGS table in the native schema over the native connection,
 * keyed by USERSETTINGSID.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserSettingsContext : DbContext
    {
        public UserSettingsContext()
            : base("name=dbConnectionNative")
        {
            Database.SetInitializer<UserSettingsContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionNative;
        }

        public DbSet<UserSettings> CachedUserSettings { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<UserSettings>().ToTable("USERSETTINGS", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<UserSettings>().HasKey(t => t.USERSETTINGSID);
            // KEY and VALUE are bound to the SETTINGKEY and SETTINGVALUE columns, while any other
            // properties keep their own names by convention.
            modelBuilder.Entity<UserSettings>().Property(t => t.KEY).HasColumnName("SETTINGKEY");
            modelBuilder.Entity<UserSettings>().Property(t => t.VALUE).HasColumnName("SETTINGVALUE");
        }
    }
}
