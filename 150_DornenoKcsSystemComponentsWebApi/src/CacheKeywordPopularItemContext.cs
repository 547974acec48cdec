/*
 * Entity Framework context for CacheKeywordPopularItemT rows in the CACHEKEYWORDPOPULARITEMS
 * table, under the schema named by WebApiConfig.DefaultSchemaName. The constructor sets the
 * connection string from WebApiConfig.DbConnection.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class CacheKeywordPopularItemContext : DbContext
    {
        public CacheKeywordPopularItemContext() : base("name=dbConnection")
        {
            // Prevent Entity Framework from checking schema
            Database.SetInitializer<CacheKeywordPopularItemContext>(null);
            
            //Set the connection string
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<CacheKeywordPopularItemT> KeywordPopularItems { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            //Entities
            modelBuilder.Entity<CacheKeywordPopularItemT>().ToTable("CACHEKEYWORDPOPULARITEMS", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<CacheKeywordPopularItemT>().HasKey(t => t.ID);
            
            // The database column CONTENTTYPE is bound to the integer property CONTENTTYPEINTEGER,
            // and the CONTENTTYPE property is left out of the model so the two never compete for
            // that column name. Only the integer value round-trips through the database.
            modelBuilder.Entity<CacheKeywordPopularItemT>().Property(t => t.CONTENTTYPEINTEGER).HasColumnName("CONTENTTYPE");
            modelBuilder.Entity<CacheKeywordPopularItemT>().Ignore(t => t.CONTENTTYPE);
        }
    }
}
