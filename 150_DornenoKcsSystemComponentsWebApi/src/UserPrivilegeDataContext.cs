/*
 * Maps per-user privilege data to the USERPRIVILEGEDATA table in the default schema over the main
 * connection.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserPrivilegeDataContext : DbContext
    {
        public UserPrivilegeDataContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<UserPrivilegeDataContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<UserPrivilegeData> CachedUserPrivilegeData { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<UserPrivilegeData>().ToTable("USERPRIVILEGEDATA", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<UserPrivilegeData>().HasKey(t => t.ID);
            // The entity's ID is bound to the USERID column, so EF treats the user id as the key
            // and tracks at most one privilege record per user id.
            modelBuilder.Entity<UserPrivilegeData>().Property(t => t.ID).HasColumnName("USERID");
            // PRIVILEGEDATA keeps its own name as the column and holds the record's data.
            modelBuilder.Entity<UserPrivilegeData>().Property(t => t.PRIVILEGEDATA).HasColumnName("PRIVILEGEDATA");
        }
    }
}
