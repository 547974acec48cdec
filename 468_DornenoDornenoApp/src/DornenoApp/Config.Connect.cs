// The settings of Connect (the VelviVia services 209, 251 and the worker 515), each the key of its name
// in capitals (see Config.S).
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public bool ConnectEnableSha256Certificate { get { return B("CONNECTENABLESHA256CERTIFICATE"); } }
		public bool ValidationsEnabled { get { return B("VALIDATIONSENABLED"); } }
		public bool AllowEditPluginItems { get { return B("ALLOWEDITPLUGINITEMS"); } }

		/// <summary>Whether the database holds the shared entity subscriptions (ENTITY_SHARES).</summary>
		public bool EntitySharesTableExists { get { return m_App.DataConn.TableExists("ENTITY_SHARES"); } }

		/// <summary>Whether the entity definitions hold their external identifier type (ENTITYDEFINITION.EXTERNALIDTYPE).</summary>
		public bool ExternalIdTypeColumnExists { get { return m_App.DataConn.ColumnExists("EXTERNALIDTYPE", "ENTITYDEFINITION", "ENTITYDEFINITION_KEY"); } }

		/// <summary>A global variable that holds configuration (as SetGlobalVar).</summary>
		public bool SetGlobalConfigVar(string sName, string sValue)
		{
			return SetGlobalVar(sName, sValue);
		}

		public bool DeleteGlobalVar(string sName)
		{
			return m_App.DataConn.SqlExec(Command("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = @p0", sName)) > 0;
		}
	}
}
