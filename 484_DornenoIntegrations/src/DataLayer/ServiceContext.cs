/*
 * Entity Framework Core context for the MessageLog and MessageLogDetail tables, configured
 * entirely by the options passed in.
 */
using Microsoft.EntityFrameworkCore;
using Dorneno.Integrations.Models;

namespace Dorneno.Integrations.DataLayer
{
    public class ServiceContext : DbContext
    {
        public ServiceContext(DbContextOptions<ServiceContext> options)
            : base(options) { }

        public DbSet<MessageLog> MessageLog { get; set; }

        public DbSet<MessageLogDetail> MessageLogDetail { get; set; }
    }
}
