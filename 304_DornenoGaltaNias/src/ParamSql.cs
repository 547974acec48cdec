namespace Dorneno.GaltaNias
{
	using System.Data;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	/// <summary>Statements with their values as parameters (@p0, @p1...) on the application's connection.</summary>
	internal static class ParamSql
	{
		internal static IDbCommand Command(App app, string sSql, params object[] aoValues)
		{
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			cmd.CommandText = sSql;
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? string.Empty;
				cmd.Parameters.Add(par);
			}
			return cmd;
		}

		internal static string FirstString(App app, string sSql, params object[] aoValues)
		{
			return DornenoGlobal.ConvertNullAndTrim(app.DataConn.SqlFirstString(Command(app, sSql, aoValues)));
		}

		internal static DataTable Query(App app, string sTable, string sSql, params object[] aoValues)
		{
			var ds = new DataSet();
			app.DataConn.SqlQuery(Command(app, sSql, aoValues), ds, sTable);
			return ds.Tables[sTable];
		}
	}
}
