/*
 * Maps main entity log rows to MAINENTITYLOG and their optional detail rows to ENTITYDETAILLOG,
 * both in the default schema over the main connection. Queries start from CachedEntityDetailLog,
 * which holds the main log entries. Each entry's detail row is reached through its EntityDetailLog
 * navigation.
 */
using Dorneno.Kcs.Configuration;
using System.Data.Entity;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class EntityDetailLogContext : DbContext
    {
        public EntityDetailLogContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<EntityDetailLogContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<MainEntityLog> CachedEntityDetailLog { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<MainEntityLog>().ToTable("MAINENTITYLOG", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<MainEntityLog>().HasKey(t => t.ID);
            modelBuilder.Entity<MainEntityLog>().Property(t => t.ID).HasColumnName("MAINENTITYLOGID");
            // USERTYPE has no column, so it is never read from or written to MAINENTITYLOG.
            modelBuilder.Entity<MainEntityLog>().Ignore(t => t.USERTYPE);

            modelBuilder.Entity<EntityDetailLog>().ToTable("ENTITYDETAILLOG", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<EntityDetailLog>().HasKey(t => t.ID);

            // Because the relationship is optional, ENTITYDETAILLOGID may be empty and a main
            // entry can exist without a detail. EF does not cascade deletes from a detail row to
            // the entries that reference it.
            modelBuilder.Entity<MainEntityLog>()
                        .HasOptional(t => t.EntityDetailLog)
                        .WithMany()
                        .HasForeignKey(t => t.ENTITYDETAILLOGID)
                        .WillCascadeOnDelete(false);

            modelBuilder.Entity<EntityDetailLog>().Property(t => t.ID).HasColumnName("ENTITYDETAILLOGID");
        }
    }
}
