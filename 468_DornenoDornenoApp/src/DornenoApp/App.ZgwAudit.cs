// The ZGW audit trail that the ZGW audit service (535) writes and reads and the first commit declares nowhere: one
// ZGW_AUDIT row a request (AUDIT_ID, SOURCE, APPLICATION_ID, USER_ID, ACTION, HTTP_RESULT, UUID, RESOURCE_OBJECTTYPE,
// AUDIT_DATE, MEMO), the columns the REST API's audit query (173) and the clean-up job (460) name.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.DornenoApp
{
	/// <summary>The values of one ZGW_AUDIT row.</summary>
	public class ZgwAuditParameters
	{
		public string AuditId { get; set; }
		public string Source { get; set; }
		public string ApplicationId { get; set; }
		public string UserId { get; set; }
		public string Action { get; set; }
		public int Result { get; set; }
		public string Uuid { get; set; }
		public string ResourceObjectType { get; set; }
		public DateTime AuditDate { get; set; }
		public string Memo { get; set; }
	}

	public partial class App
	{
		/// <summary>Writes the ZGW_AUDIT row; on the audit database (AuditDataConn) when asked, else on the application's.</summary>
		public bool InsertZgwAuditRecord(ZgwAuditParameters p, bool bUseAuditDataConn)
		{
			IDornenoDataConn conn = bUseAuditDataConn ? AuditDataConn : DataConn;
			IDbCommand cmd = conn.Connection.CreateCommand();
			cmd.CommandText = "INSERT INTO ZGW_AUDIT (AUDIT_ID, SOURCE, APPLICATION_ID, USER_ID, ACTION, HTTP_RESULT, UUID, RESOURCE_OBJECTTYPE, AUDIT_DATE, MEMO)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)";
			object[] aoValues = { p.AuditId, p.Source, p.ApplicationId, p.UserId, p.Action, p.Result, p.Uuid, p.ResourceObjectType, p.AuditDate, p.Memo };
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? DBNull.Value;
				cmd.Parameters.Add(par);
			}
			return conn.SqlExec(cmd) > 0;
		}
	}

	public partial class Config
	{
		private bool m_bUseExpiringItemCache = true;

		/// <summary>Items are taken from the expiring item cache (GaltaNia.GetIGaltaNiaFromExpiringCache); off, each look-up reads the
		/// item again.</summary>
		public bool UseExpiringItemCache { get { return m_bUseExpiringItemCache; } set { m_bUseExpiringItemCache = value; } }
	}
}

namespace Dorneno.EvdaBex
{
	/// <summary>The audit records of the application (here: the ZGW audit trail).</summary>
	public partial class DornenoAuditRecord
	{
		private readonly App m_App;

		public DornenoAuditRecord(App app)
		{
			m_App = app;
		}

		/// <summary>The ZGW_AUDIT rows of an object (its UUID as item key), oldest first; only the row of that audit id when one is given.</summary>
		public DataTable GetZgwAuditTable(string sUuid, string sAuditId)
		{
			string sSql = "SELECT AUDIT_ID, SOURCE, APPLICATION_ID, USER_ID, ACTION, HTTP_RESULT, UUID, RESOURCE_OBJECTTYPE, AUDIT_DATE, MEMO FROM ZGW_AUDIT WHERE UUID = {0}";
			if (!string.IsNullOrEmpty(sAuditId))
				sSql += " AND AUDIT_ID = {1}";
			return m_App.ParamQuery("ZGW_AUDIT", sSql + " ORDER BY AUDIT_DATE", sUuid ?? string.Empty, sAuditId ?? string.Empty);
		}
	}
}
