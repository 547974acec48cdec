/*
 * Maps managers to the MANAGER table in the default schema over the main connection, with key
 * column MANAGERID. Every other property maps to a column of the same name by EF convention, and
 * no initializer runs, so the table must already exist.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class ManagerContext : DbContext
    {
        public ManagerContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<ManagerContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<Manager> CachedManagers { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {

            modelBuilder.Entity<Manager>().ToTable("MANAGER", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<Manager>().HasKey(t => t.ID);
            modelBuilder.Entity<Manager>().Property(t => t.ID).HasColumnName("MANAGERID");
        }
    }
}
