using System.Data.SqlClient;
using System.Diagnostics;

namespace System.Data
{
    public static class IDbConnectionExtensions
    {
        public static void TryOpen(this IDbConnection conn)
        {
            try
            {
                conn.Open();
            }
            catch (InvalidOperationException ex)
            {
                Trace.Write(ex);
                // Only SqlConnection gets a pool reset and retry; for other providers the
                // error is rethrown to the caller.
                if (conn is SqlConnection)
                {
                    Trace.WriteLine("SqlConnection.ClearPool, then retry Open", "WARNING");
                    SqlConnection.ClearPool((SqlConnection)conn);
                    // This second Open is not caught, so a repeated failure propagates to the
                    // caller.
                    conn.Open();
                }
                else
                {
                    throw;
                }
            }
        }
    }

}
