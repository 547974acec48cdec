namespace Dorneno.Integration.Admin.Repositories
{
    using Dorneno.Integrations.Admin.Models;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    /// <summary>
    /// Context for the ApplicationLog table. Lazy loading is off, so related data must be loaded
    /// explicitly.
    /// </summary>
    public class ApplicationLogEntities : BaseEntities
    {    
        //Needed for entity framework constructor parameters
        public ApplicationLogEntities(DbConnection connection) : base(connection)
        {          
            //Important! Need this config to implement table inheritance
            this.Configuration.LazyLoadingEnabled = false;

            //Set to 5 minutes
            this.Database.CommandTimeout = 300;
        }

        /// <summary>
        /// With pluralizing removed, each table is named after its class, so ApplicationLog maps to
        /// a table named ApplicationLog, not ApplicationLogs.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            //Important!!! Need this code to implement table inheritance
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            #region model definitions
            modelBuilder.Entity<ApplicationLog>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            #endregion
        }

        #region tables
        /// <summary>
        /// Entity Framework assigns this set when the context is constructed, because it is a
        /// public DbSet property.
        /// </summary>
        public virtual DbSet<ApplicationLog> ApplicationLog { get; set; }
        #endregion

    }
}
