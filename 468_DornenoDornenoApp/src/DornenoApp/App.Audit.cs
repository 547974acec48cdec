// The audit trail, written from the calls of the object model (304) and the readers of DORNENO_AUDIT (the audit
// cleanup of 460, the log checks of 238): a record is a DORNENO_AUDIT row (AUDIT_KEY, AUDIT_DATE, USER_KEY,
// AUDIT_TYPE as AUDIT_<kind>, TABLE_NAME and KEY_REF of the record audited, AUDIT_DETAILS_MEMO). Callers ask
// Config.AuditEnabled(kind) first; a kind is recorded when the setting AUDIT_<KIND> is on.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		/// <summary>The connection the audit trail is kept on: the application's own database here.</summary>
		public IDornenoDataConn AuditDataConn
		{
			get { return DataConn; }
		}

		/// <summary>The type as AUDIT_TYPE holds it: AUDIT_ and the kind in capitals.</summary>
		public static string AuditTypeName(AuditType eType)
		{
			string s = eType.ToString().ToUpperInvariant();
			return s.StartsWith("AUDIT_", StringComparison.Ordinal) ? s : "AUDIT_" + s;
		}

		/// <summary>Records an audit entry on the item of that key.</summary>
		public string AuditRecord(string sItemKey, AuditType eType, string sDetails)
		{
			return AuditRecord("ITEM", sItemKey, eType, String.Empty, Db.Index.NONE, sDetails);
		}

		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType)
		{
			return AuditRecord(sTableName, sKeyRef, eType, String.Empty);
		}

		/// <summary>Records an audit entry whose details are the statement that changed the record.</summary>
		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType, string sSql)
		{
			return AuditRecord(sTableName, sKeyRef, eType, sSql, Db.Index.NONE, String.Empty);
		}

		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType, string sSql, Db.Index idxHint, string sDetails, bool bFlag)
		{
			return AuditRecord(sTableName, sKeyRef, eType, sSql, idxHint, sDetails);
		}

		/// <summary>The user key as an audit row's USER_KEY holds it (the user name, as AuditRecord writes it), as an SQL value.</summary>
		public string EncodeAuditUserKey(string sUserName)
		{
			return DataConn.SqlEncode(sUserName ?? String.Empty);
		}

		/// <summary>Writes one DORNENO_AUDIT row for the record (table and key) and returns its key. The details
		/// are the caller's text, or the statement when no text is given.</summary>
		public string AuditRecord(string sTableName, string sKeyRef, AuditType eType, string sSql, Db.Index idxHint, string sDetails)
		{
			string sAuditKey = DornenoGlobal.DornenoGetUID();
			IDbCommand cmd = AuditDataConn.Connection.CreateCommand();
			cmd.CommandText = "INSERT INTO DORNENO_AUDIT (AUDIT_KEY, AUDIT_DATE, USER_KEY, AUDIT_TYPE, TABLE_NAME, KEY_REF, AUDIT_DETAILS_MEMO)"
				+ " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)";
			object[] aoValues = { sAuditKey, DateTime.Now, User.UserName, AuditTypeName(eType), sTableName ?? String.Empty, sKeyRef ?? String.Empty,
				String.IsNullOrEmpty(sDetails) ? (sSql ?? String.Empty) : sDetails };
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i];
				cmd.Parameters.Add(par);
			}
			return AuditDataConn.SqlExec(cmd) > 0 ? sAuditKey : String.Empty;
		}
	}

	public partial class Config
	{
		/// <summary>True when audit records of that kind are kept (the setting AUDIT_&lt;KIND&gt;).</summary>
		public bool AuditEnabled(App.AuditType eType)
		{
			return !m_bAuditingSuspended && B(App.AuditTypeName(eType));
		}

		private bool m_bAuditingSuspended;

		/// <summary>No audit records are kept until ResumeAuditing is given what this returned (whether auditing was
		/// already suspended: "1", else "").</summary>
		public string SuspendAuditing()
		{
			string sWas = m_bAuditingSuspended ? "1" : string.Empty;
			m_bAuditingSuspended = true;
			return sWas;
		}

		public void ResumeAuditing(string sSuspended)
		{
			m_bAuditingSuspended = sSuspended == "1";
		}
	}
}
