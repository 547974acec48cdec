/*
 * Maps departments to the DEPARTMENT table in the default schema over the main connection, with
 * key column DEPARTMENTID. Under an Oracle provider the ISDELETED column is bound to the DELETED
 * property, and otherwise to the ISDELETED property.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class DepartmentContext : DbContext
    {
        public DepartmentContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<DepartmentContext>(null);
            // The base constructor needs a dbConnection entry in configuration, but its connection
            // string is replaced here by WebApiConfig.DbConnection.
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<Department> CachedDepartments { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {

            modelBuilder.Entity<Department>().ToTable("DEPARTMENT", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<Department>().HasKey(t => t.ID);
            modelBuilder.Entity<Department>().Property(t => t.ID).HasColumnName("DEPARTMENTID");
            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<Department>().Ignore(t => t.ISDELETED);
                modelBuilder.Entity<Department>().Property(t => t.DELETED).HasColumnName("ISDELETED");
            }
            else
            {
                modelBuilder.Entity<Department>().Ignore(t => t.DELETED);
            }
        }
    }
}
