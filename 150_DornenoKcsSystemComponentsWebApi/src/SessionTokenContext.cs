/*
 * Maps session tokens to the SESSIONTOKEN table in the default schema over the main connection,
 * keyed by SESSIONTOKENID.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class SessionTokenContext : DbContext
    {
        public SessionTokenContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<SessionTokenContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<SessionToken> CachedSessionTokens { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<SessionToken>().ToTable("SESSIONTOKEN", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<SessionToken>().HasKey(t => t.ID);
            modelBuilder.Entity<SessionToken>().Property(t => t.ID).HasColumnName("SESSIONTOKENID");
            // DISABLED, LASTCHANGEDDATE and OBJECTSOURCE have no columns, so values set on them
            // are never saved and queried tokens carry nothing from the table for them.
            modelBuilder.Entity<SessionToken>().Ignore(t => t.DISABLED);
            modelBuilder.Entity<SessionToken>().Ignore(t => t.LASTCHANGEDDATE);
            modelBuilder.Entity<SessionToken>().Ignore(t => t.OBJECTSOURCE);
        }
    }
}
