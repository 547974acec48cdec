/*
 * Raw SQL text operations shared by the SQLite and SQL Server contexts.
 */
using System.Data;

namespace Dorneno.Integrations.DataLayer
{
    public interface IDBContext
    {
        int ExecuteNonQuery(string query);
        DataTable ExecuteSelectQuery(string query);
        object ExecuteScalar(string query);
    }
}
