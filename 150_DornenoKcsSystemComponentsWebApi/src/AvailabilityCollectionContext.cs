/*
 * Entity Framework context that reads and writes AvailabilityCollection rows in the
 * AVAILABILITYCOLLECTION table, under the schema named by WebApiConfig.DefaultSchemaName. The
 * constructor replaces the named connection string with WebApiConfig.DbConnection before any query
 * runs. OnModelCreating maps the key column and leaves AGENDAITEMSJSON out of the model.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class AvailabilityCollectionContext : DbContext
    {
        public AvailabilityCollectionContext() : base("name=dbConnection")
        {
            // Prevent Entity Framework from checking schema
            Database.SetInitializer<AvailabilityCollectionContext>(null);
            
            //Set the connection string
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<AvailabilityCollection> CachedAvailabilitiesCollection { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            //Entities
            modelBuilder.Entity<AvailabilityCollection>().ToTable("AVAILABILITYCOLLECTION", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<AvailabilityCollection>().HasKey(t => t.ID);
            modelBuilder.Entity<AvailabilityCollection>().Property(t => t.ID).HasColumnName("AVAILABILITYCOLLECTIONID");
            // AGENDAITEMSJSON is never loaded from or saved to the table, so it holds only what
            // code sets on the object in memory.
            modelBuilder.Entity<AvailabilityCollection>().Ignore(t => t.AGENDAITEMSJSON);
        }
    }
}
