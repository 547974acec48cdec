namespace Dorneno.Integration.Admin.Repositories
{
    using Dorneno.Integrations.Admin.Models;
    using Dorneno.Integrations.Models;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    /// <summary>
    /// Context for integrations, progress, audits, products, modules, global settings and message
    /// logs. Commands time out after 300 seconds, which is 5 minutes.
    /// </summary>
    public class IntegrationEntities : BaseEntities
    {    
        //Needed for entity framework constructor parameters
        public IntegrationEntities(DbConnection connection) : base(connection)
        {          
            //Important! Need this config to implement table inheritance
            this.Configuration.LazyLoadingEnabled = false;

            //Set to 5 minutes
            this.Database.CommandTimeout = 300;
        }

        /// <summary>
        /// Table names are not pluralized, so every table name equals its class name, for example
        /// Integration rather than Integrations.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            //Important!!! Need this code to implement table inheritance
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            #region model definitions
            modelBuilder.Entity<Integration>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<Progress>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<GlobalVar>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<IntegrationAudit>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<Product>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            // Sets up a one-to-zero-or-one link. A MessageLog may have one Detail, and every
            // MessageLogDetail needs a MessageLog, whose key it shares as its own primary key.
            modelBuilder.Entity<MessageLog>().Map(m => m.MapInheritedProperties()).HasOptional<MessageLogDetail>(x => x.Detail).WithRequired(x => x.MessageLog);
            modelBuilder.Entity<MessageLogDetail>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<MessageContent>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            // The relations and clean-up items are added without an Id: the database numbers them
            // (mapped this way, their Id was written as 0, and a second row was refused).
            modelBuilder.Entity<MessageLogRel>().Map(m => m.MapInheritedProperties()).Property(x => x.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<ItemCleanUp>().Map(m => m.MapInheritedProperties()).Property(x => x.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity); // Need to provide this for table per view''s inheritance mapping
            modelBuilder.Entity<Module>().Map(m => m.MapInheritedProperties()); // Need to provide this for table per view''s inheritance mapping
            #endregion
        }

        #region tables
        public virtual DbSet<Integration> Integrations { get; set; }
        public virtual DbSet<GlobalVar> GlobalVar { get; set; }
        public virtual DbSet<Progress> Progress { get; set; }
        /// <summary>
        /// The property name differs from the entity type. The table still follows the class name
        /// IntegrationAudit.
        /// </summary>
        public virtual DbSet<IntegrationAudit> ProgressAudit { get; set; }
        public virtual DbSet<Product> Product { get; set; }
        public virtual DbSet<MessageLog> MessageLogs { get; set; }
        public virtual DbSet<MessageLogDetail> MessageLogDetails { get; set; }
        public virtual DbSet<MessageContent> MessageContents { get; set; }
        public virtual DbSet<Module> Module { get; set; }
        public virtual DbSet<MessageLogRel> MessageLogRels { get; set; }
        public virtual DbSet<ItemCleanUp> ItemCleanup { get; set; }
        #endregion
    }
}
