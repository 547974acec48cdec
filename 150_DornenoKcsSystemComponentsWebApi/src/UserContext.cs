/*
 * Two contexts over the main connection share one user and group mapping. UserContext loads users
 * with their one-to-one UserInfo row and their groups, while UserGroupContext loads groups with
 * their users. Both map the USERUSERGROUPRELATIONSHIP link table, with left and right swapped to
 * match which entity the mapping starts from, so the same columns hold the same keys in either
 * context.
 */
using System.Data.Entity;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserContext : DbContext
    {
        public UserContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<UserContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<User> CachedUsers { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Lazy loading is switched off on this context's configuration, so UserInfo and
            // UserGroupList are filled only when a query loads them explicitly, for example with
            // Include.
            Configuration.LazyLoadingEnabled = false;
            modelBuilder.Entity<User>().ToTable("USERS", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<User>().HasKey(t => t.ID);
            modelBuilder.Entity<User>().Property(t => t.ID).HasColumnName("USERID");

            // User is the principal and UserInfo the dependent of a required one-to-one, so EF
            // treats USERINFOID as both UserInfo's key and the reference to the owning user's
            // USERID.
            modelBuilder.Entity<User>()
                        .HasRequired(s => s.UserInfo)
                        .WithRequiredPrincipal();

            modelBuilder.Entity<UserInfo>().ToTable("USERINFO", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<UserInfo>().HasKey(t => t.USERINFOID);
            modelBuilder.Entity<UserInfo>().Property(t => t.USERINFOID).HasColumnName("USERINFOID");

            modelBuilder.Entity<UserGroup>().ToTable("USERGROUP", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<UserGroup>().HasKey(t => t.ID);
            modelBuilder.Entity<UserGroup>().Property(t => t.ID).HasColumnName("USERGROUPID");

            // The left key belongs to the entity the mapping starts from, so in each link row
            // USERID identifies the user and USERGROUPID identifies the group.
            modelBuilder.Entity<User>()
                .HasMany<UserGroup>(t => t.UserGroupList)
                .WithMany(g => g.UserList)
                .Map(mc =>
                {
                    mc.ToTable("USERUSERGROUPRELATIONSHIP", WebApiConfig.DefaultSchemaName);
                    mc.MapLeftKey("USERID");
                    mc.MapRightKey("USERGROUPID");
                });

            // UserSettingsList has no mapping in this context, so users come back without their
            // settings.
            modelBuilder.Entity<User>().Ignore(t => t.UserSettingsList);

            // Under an Oracle provider the ISNATIVE column fills NATIVE. Otherwise it fills the
            // ISNATIVE property by convention, matching UserGroupContext below.
            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<UserGroup>().Ignore(t => t.ISNATIVE);
                modelBuilder.Entity<UserGroup>().Property(t => t.NATIVE).HasColumnName("ISNATIVE");
            }
            else
            {
                modelBuilder.Entity<UserGroup>().Ignore(t => t.NATIVE);
            }
        }
    }

    public class UserGroupContext : DbContext
    {
        public UserGroupContext()
            : base("name=dbConnection")
        {
            Database.SetInitializer<UserGroupContext>(null);
            Database.Connection.ConnectionString = WebApiConfig.DbConnection;
        }

        public DbSet<UserGroup> CachedUsersGroup { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            Configuration.LazyLoadingEnabled = false;
            modelBuilder.Entity<UserGroup>().ToTable("USERGROUP", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<UserGroup>().HasKey(t => t.ID);
            modelBuilder.Entity<UserGroup>().Property(t => t.ID).HasColumnName("USERGROUPID");

            modelBuilder.Entity<User>().ToTable("USERS", WebApiConfig.DefaultSchemaName);
            modelBuilder.Entity<User>().HasKey(t => t.ID);
            modelBuilder.Entity<User>().Property(t => t.ID).HasColumnName("USERID");


            // Starting the many-to-many from UserGroup lets a group's UserList be loaded from this
            // context.
            modelBuilder.Entity<UserGroup>()
                .HasMany<User>(t => t.UserList)
                .WithMany(g => g.UserGroupList)
                .Map(mc =>
                {
                    mc.ToTable("USERUSERGROUPRELATIONSHIP", WebApiConfig.DefaultSchemaName);
                    // Starting from UserGroup flips the sides, so USERGROUPID is now the left key,
                    // but each column keeps the same meaning as in UserContext.
                    mc.MapLeftKey("USERGROUPID");
                    mc.MapRightKey("USERID");
                });

            if (Database.Connection.ToString().ToLowerInvariant().Contains("oracle"))
            {
                modelBuilder.Entity<UserGroup>().Ignore(t => t.ISNATIVE);
                modelBuilder.Entity<UserGroup>().Property(t => t.NATIVE).HasColumnName("ISNATIVE");
            }
            else
            {
                modelBuilder.Entity<UserGroup>().Ignore(t => t.NATIVE);
            }
        }
    }
}
