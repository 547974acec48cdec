// The cache read of texts built from a book (the map layers' script, 328): written from its caller.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class AppCache
	{
		/// <summary>The cached value of that name for the user when it was made after sTimestamp (when what it was built
		/// from last changed, yyyyMMddHHmmss) and is at most iMaxAgeSeconds old; empty otherwise.</summary>
		public string Get(string sName, string sUser, int iMaxAgeSeconds, string sTimestamp)
		{
			DataSet ds = new DataSet();
			m_App.DataConn.SqlQuery(m_App.ParamCommand("SELECT CACHE_VALUE, CACHE_DATE FROM DECOSCACHE WHERE CACHE_VARIABLE = {0} AND CACHE_USER = {1}",
				sName ?? string.Empty, Normalize(sUser)), ds, "DECOSCACHE");
			if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0].IsNull("CACHE_DATE"))
				return string.Empty;
			DataRow dr = ds.Tables[0].Rows[0];
			DateTime dtMade = Convert.ToDateTime(dr["CACHE_DATE"]);
			if (dtMade < DornenoGlobal.TimestampToDate(sTimestamp) || dtMade.AddSeconds(iMaxAgeSeconds) < DateTime.Now)
				return string.Empty;
			return DornenoGlobal.ConvertNullAndTrim(dr["CACHE_VALUE"]);
		}
	}
}
