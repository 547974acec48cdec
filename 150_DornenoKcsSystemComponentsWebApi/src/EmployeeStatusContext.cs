using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Maps EMPLOYEESTATUS keyed by EMPLOYEESTATUSID.
    /// </summary>
    public class EmployeeStatusContext : DbContext
    {
        public EmployeeStatusContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<EmployeeStatusContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<EmployeeStatus> CachedEmployeeStatus { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EmployeeStatus>().ToTable("EMPLOYEESTATUS", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<EmployeeStatus>().HasKey(t => t.EMPLOYEESTATUSID);
        }
    }
}
