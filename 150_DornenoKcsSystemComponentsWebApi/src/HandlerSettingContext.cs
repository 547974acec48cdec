/*
 * Maps handler settings to the CONFIGURATIONVARIABLE table in the native schema over the native
 * connection, keyed by CONFIGURATIONVARIABLEID. The only part that depends on the provider is the
 * encryption flag, which the Oracle check routes to one of two properties.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class HandlerSettingContext : DbContext
    {
        public HandlerSettingContext()
            : base("name=dbConnectionNative")
        {
            Database.SetInitializer<HandlerSettingContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionNative;
        }

        public DbSet<HandlerSetting> CachedHandlerSettings { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<HandlerSetting>().ToTable("CONFIGURATIONVARIABLE", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<HandlerSetting>().HasKey(t => t.ID);
            modelBuilder.Entity<HandlerSetting>().Property(t => t.ID).HasColumnName("CONFIGURATIONVARIABLEID");

            // Under an Oracle provider the ISENCRYPTED column fills ENCRYPTED and the ISENCRYPTED
            // property is left unmapped. With any other provider ENCRYPTED is ignored, and
            // ISENCRYPTED binds to the column by name.
            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<HandlerSetting>().Ignore(t => t.ISENCRYPTED);
                modelBuilder.Entity<HandlerSetting>().Property(t => t.ENCRYPTED).HasColumnName("ISENCRYPTED");
            }
            else
            {
                modelBuilder.Entity<HandlerSetting>().Ignore(t => t.ENCRYPTED);
            }
        }
    }
}
