// Opening a connection that may already be open, as the item event forwarder (325) and the background services (460) do
// before they read on a connection of their own.
using System.Data;

namespace Dorneno.EvdaBex
{
	public static class IDbConnectionExtensions
	{
		/// <summary>Opens the connection when it is closed; true when it is open.</summary>
		public static bool TryOpen(this IDbConnection conn)
		{
			if (conn == null)
				return false;
			if (conn.State == ConnectionState.Broken)
				conn.Close();
			if (conn.State == ConnectionState.Closed)
				conn.Open();
			return conn.State == ConnectionState.Open;
		}
	}
}
