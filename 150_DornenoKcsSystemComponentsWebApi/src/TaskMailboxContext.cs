using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Maps TASKMAILBOX keyed by TASKMAILBOXID, on the native connection and schema.
    /// </summary>
    public class TaskMailboxContext : DbContext
    {
        public TaskMailboxContext()
            : base("name=dbConnectionNative")
        {
            Database.SetInitializer<TaskMailboxContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionNative;
        }

        public DbSet<TaskMailbox> CachedTaskMailboxes { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TaskMailbox>().ToTable("TASKMAILBOX", WebApiConfig.DefaultNativeSchemaName);
            modelBuilder.Entity<TaskMailbox>().HasKey(t => t.ID);
            modelBuilder.Entity<TaskMailbox>().Property(t => t.ID).HasColumnName("TASKMAILBOXID");
            // As the application settings' flags: on Oracle the int binds to ISACTIVE, elsewhere the bool.
            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<TaskMailbox>().Ignore(t => t.ISACTIVE);
                modelBuilder.Entity<TaskMailbox>().Property(t => t.ACTIVE).HasColumnName("ISACTIVE");
            }
            else
            {
                modelBuilder.Entity<TaskMailbox>().Ignore(t => t.ACTIVE);
            }
        }
    }
}
