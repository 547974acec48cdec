// The session ids of cookie sign-in, which the pages keep per user as the user variable SESSIONID and the start-up
// configuration (343) clears; the first commit declares nowhere how: written from those callers.
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		public const string SessionIdUserVar = "SESSIONID";

		/// <summary>Removes the session ids kept for users that no longer exist.</summary>
		public static void RemoveObsoleteSessionIdUserVars(App app)
		{
			System.Data.IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			cmd.CommandText = "DELETE FROM USER_VAR WHERE SESSION_VARIABLE = @p0 AND USER_KEY NOT IN (SELECT USER_KEY FROM DORNENO_USER)";
			System.Data.IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@p0";
			par.Value = SessionIdUserVar;
			cmd.Parameters.Add(par);
			app.DataConn.SqlExec(cmd);
		}
	}
}
