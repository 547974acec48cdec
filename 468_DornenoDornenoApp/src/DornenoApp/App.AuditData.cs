// The administrators' audit (App.Audit.Data), written from its callers in the object model (304) and the admin
// services (395, 460): a transaction is started on a record (key and table), collects what was changed
// (AddAuditData: pipe lists of fields and values, the action, the item) and is written on commit as one
// DORNENO_AUDIT row of its type (AUDIT_ADMIN unless the caller names one; the log checks of 238 read that type);
// WriteAuditRecord writes an action at once. Admin changes are recorded without a setting: no caller asks one.
using System;
using System.Collections.Generic;

namespace Dorneno.DornenoApp
{
	public partial class AuditTransactionData
	{
		public string ItemKey { get; set; }
		public string TableName { get; set; }
		public App.AuditType AuditType { get; set; }
		public List<string> Entries { get; } = new List<string>();
	}

	public partial class AuditData
	{
		private readonly App m_App;
		private AuditTransactionData m_atdCurrent;

		public AuditData(App app)
		{
			m_App = app;
		}

		public AuditTransactionData StartAuditTransaction(string sItemKey, string sTableName)
		{
			return StartAuditTransaction(sItemKey, sTableName, App.AuditType.Admin);
		}

		public AuditTransactionData StartAuditTransaction(string sItemKey, string sTableName, App.AuditType eType)
		{
			return m_atdCurrent = new AuditTransactionData { ItemKey = sItemKey, TableName = sTableName, AuditType = eType };
		}

		/// <summary>The record the running transaction is about, once it is known (a new item's key).</summary>
		public void SetTransactionItemKey(string sItemKey)
		{
			if (m_atdCurrent != null)
				m_atdCurrent.ItemKey = sItemKey;
		}

		/// <summary>Adds a change to the running transaction: "action field=value, ..." for the item (the site names a field and its value alone).</summary>
		public void AddAuditData(string sFields, string sValues, string sAction = null, string sItemKey = null)
		{
			if (m_atdCurrent == null)
				return;
			string[] asFields = (sFields ?? String.Empty).Split('|'), asValues = (sValues ?? String.Empty).Split('|');
			var lst = new List<string>();
			for (int i = 0; i < asFields.Length; i++)
				lst.Add(asFields[i] + "=" + (i < asValues.Length ? asValues[i] : String.Empty));
			m_atdCurrent.Entries.Add(sAction + " " + sItemKey + ": " + String.Join(", ", lst));
		}

		/// <summary>Adds a change to the running transaction from the changed fields and their new values.</summary>
		public void AddAuditDataFromArrayLists(System.Collections.IList lstFields, System.Collections.IList lstValues, string sAction, string sItemKey)
		{
			if (lstFields == null)
				return;
			var asFields = new List<string>();
			var asValues = new List<string>();
			for (int i = 0; i < lstFields.Count; i++)
			{
				asFields.Add(Convert.ToString(lstFields[i]));
				asValues.Add(lstValues != null && i < lstValues.Count ? Convert.ToString(lstValues[i]) : String.Empty);
			}
			AddAuditData(String.Join("|", asFields), String.Join("|", asValues), sAction, sItemKey);
		}

		/// <summary>Adds a changed file (its storage key) of the item to the running transaction.</summary>
		public void AddModifyFileAudit(string sFileKey, string sAction, string sItemKey, string sParentKey)
		{
			AddAuditData("FILE|PARENTKEY", sFileKey + "|" + sParentKey, sAction, sItemKey);
		}

		/// <summary>Adds an administration level's access change (allowed or denied on a node) to the running transaction.</summary>
		public void AddAdminLevelAudit(string sAdminLevelKey, string sAdminNodeKey, string sNodeType, bool bAllowAccess)
		{
			AddAuditData("NODE|NODETYPE|ALLOWACCESS", sAdminNodeKey + "|" + sNodeType + "|" + (bAllowAccess ? "1" : "0"), "ADMINLEVEL", sAdminLevelKey);
		}

		/// <summary>Writes at once that the user viewed the item (AUDIT_DOCVIEW).</summary>
		public void AddViewItemAudit(string sItemKey)
		{
			m_App.AuditRecord(String.Empty, sItemKey, App.AuditType.AUDIT_DOCVIEW, String.Empty, Db.Index.NONE, "View " + sItemKey);
		}

		/// <summary>Writes at once that the user opened (read) a file of the item.</summary>
		public void AddOpenFileAudit(string sFileName, string sAction, string sItemKey)
		{
			m_App.AuditRecord(String.Empty, sItemKey, App.AuditType.FileAction, String.Empty, Db.Index.NONE, sAction + " " + sFileName);
		}

		public void CommitAuditTransaction()
		{
			CommitAuditTransaction(null);
		}

		/// <summary>Writes the transaction (the running one when none is given) when it holds changes, and ends it.</summary>
		public void CommitAuditTransaction(AuditTransactionData atd)
		{
			atd = atd ?? m_atdCurrent;
			if (atd == m_atdCurrent)
				m_atdCurrent = null;
			if (atd != null && atd.Entries.Count > 0)
				m_App.AuditRecord(atd.TableName, atd.ItemKey, atd.AuditType, String.Empty, Db.Index.NONE, String.Join(Environment.NewLine, atd.Entries));
		}

		/// <summary>Writes an administrator's action (a re-index, a report) at once.</summary>
		public void WriteAuditRecord(string sAction, string sDetails)
		{
			m_App.AuditRecord(String.Empty, String.Empty, App.AuditType.Admin, String.Empty, Db.Index.NONE, String.IsNullOrEmpty(sDetails) ? sAction : sAction + ": " + sDetails);
		}
	}

	public partial class AppAudit
	{
		private readonly App m_App;

		public AppAudit(App app)
		{
			m_App = app;
			Data = new AuditData(app);
		}

		public AuditData Data { get; }

		/// <summary>The details of a link or unlink audit record: what the user tried to link or unlink.</summary>
		public string AuditLinkUnlinkItemAttempts(string sItemKey, string sItemType, string sAction)
		{
			string sType = String.IsNullOrEmpty(sItemType) ? m_App.Item.GetItemType(sItemKey) : sItemType;
			return sAction + " " + sType + " " + sItemKey + " by " + (m_App.User == null ? String.Empty : m_App.User.UserName);
		}
	}

	public partial class App
	{
		private AppAudit m_audAudit;

		public AppAudit Audit
		{
			get { return m_audAudit ?? (m_audAudit = new AppAudit(this)); }
		}
	}
}
