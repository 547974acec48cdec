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
                // Only SqlConnection gets a pool reset and retry; other providers swallow the
                // error and return with the connection still closed.
                if (conn is SqlConnection)
                {
                    Trace.WriteLine("SqlConnection.ClearPool, then retry Open", "WARNING");
                    SqlConnection.ClearPool((SqlConnection)conn);
                    // This second Open is not caught, so a repeated failure propagates to the
                    // caller.
                    conn.Open();
                }
            }
        }
    }

}
