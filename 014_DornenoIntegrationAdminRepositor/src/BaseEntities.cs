/*
 * Abstract Entity Framework context base that takes an open connection and owns it, disposing it
 * with the context.
 */
namespace Dorneno.Integration.Admin.Repositories
{
    using System.Data.Common;
    using System.Data.Entity;

    public abstract class BaseEntities : DbContext
    {
        //Needed for entity framework constructor parameters
        public BaseEntities(DbConnection connection)
            : base(connection, true)
        {
        }
    }
}
