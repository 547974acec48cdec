// SQL expressions that the object model's list queries put in their select list and filter.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public static class SqlQueryBuilder
	{
		/// <summary>The days from today to an activity's due date (DATE1) of the table alias given ("I."), in the database's dialect.</summary>
		public static string ActivityDueDaysSql(App app, string sTableAlias)
		{
			string sToday = app.DataConn.DateToSql(DateTime.Today, false);
			string sDue = sTableAlias + "DATE1";
			string sProvider = app.DataConn.DbType.ToString().ToUpperInvariant();
			if (sProvider.Contains("ORA"))
				return "(TRUNC(" + sDue + ") - " + sToday + ")";
			if (sProvider.Contains("SQL") && !sProvider.Contains("MYSQL"))
				return "DATEDIFF(day, " + sToday + ", " + sDue + ")";
			return "DATEDIFF(" + sDue + ", " + sToday + ")";
		}
	}
}
