using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Maps REPORT_CONTACTHISTORY keyed by ID, on the report connection and schema.
    /// </summary>
    public class ContactHistoryContext : DbContext
    {
        public ContactHistoryContext()
            : base("name=dbConnectionReport")
        {
            Database.SetInitializer<ContactHistoryContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnectionReport;
        }

        public DbSet<ContactHistory> CachedContactHistory { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ContactHistory>().ToTable("REPORT_CONTACTHISTORY", WebApiConfig.DefaultReportSchemaName);
            modelBuilder.Entity<ContactHistory>().HasKey(t => t.ID);
        }
    }
}
