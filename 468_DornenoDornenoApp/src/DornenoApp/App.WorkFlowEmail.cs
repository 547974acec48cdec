// The parts of the application's workflow (App.WorkFlow) and e-mail (App.Email) helpers that the object model
// (304), the pages and the mail parts call, written from their calls and the item queries beside them:
// - the SMTP settings, kept as the global variables SMTPSERVER, SMTPUSER and SMTPPASSWORD that the mailbox item
//   writes, and the computer actions' path (the setting COMPUTERACTIONPATH);
// - an activity's status (MARK) is one of the ACTSTATUSTBL table's entries (TABLECON items linked under
//   ACTSTATUSTBL, each with its text per language in DORNENO_STRING); it is compared in Dutch ("Afgehandeld",
//   "Wacht");
// - a user's action books are the items AB_<STATE>_<user key of 18> (ROOT, ACTIVE, HANDLED, INACTIVE, ASSIGN,
//   FORWARDED...);
// - an item's workflows are WORKFLOWINSTANCE children linked with the relation <item type>WF; an instance's
//   workflow is its parent of type WORKFLOW; its links (WORKFLOWLINKINSTANCE items) carry the main item's key in
//   URL, the status in MARK, and PROCESSED 'Y' or 'J' when done; a running postponement is a POSTPONEMENT row
//   without ENDDATE;
// - a mailbox book is a CONTAINER under EMAIL whose key is derived from its address (URL and TEXT1 hold the
//   address; NUM1 = 1 marks a book made for a user's address; NUM3 = 1 keeps the mail sent from it).
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private WorkFlow.AppWorkFlow m_wfWorkFlow;
		private Email.AppEmail m_emEmail;

		public WorkFlow.AppWorkFlow WorkFlow
		{
			get { return m_wfWorkFlow ?? (m_wfWorkFlow = new WorkFlow.AppWorkFlow(this)); }
		}

		public Email.AppEmail Email
		{
			get { return m_emEmail ?? (m_emEmail = new Email.AppEmail(this)); }
			set { m_emEmail = value; }
		}

		/// <summary>A command on the application's connection with its values as parameters @p0, @p1... named
		/// by {0}, {1}... in the text.</summary>
		internal IDbCommand ParamCommand(string sSql, params object[] aoValues)
		{
			IDbCommand cmd = DataConn.Connection.CreateCommand();
			string[] asNames = new string[aoValues.Length];
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? DBNull.Value;
				cmd.Parameters.Add(par);
				asNames[i] = par.ParameterName;
			}
			cmd.CommandText = String.Format(sSql, asNames);
			return cmd;
		}

		public DataTable ParamQuery(string sTable, string sSql, params object[] aoValues)
		{
			DataSet ds = new DataSet();
			DataConn.SqlQuery(ParamCommand(sSql, aoValues), ds, sTable);
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable(sTable);
		}
	}
}

namespace Dorneno.DornenoApp.WorkFlow
{
	/// <summary>To whom a workflow link forwards: a role, a user in a role, or as the handler chooses.</summary>
	public enum ForwardType
	{
		Role,
		UserInRole,
		ForwardManual,
		ForwardCompleteManual
	}

	public partial class AppWorkFlow
	{
		private readonly App m_App;

		public AppWorkFlow(App app)
		{
			m_App = app;
		}

		/// <summary>Where the computer actions are served; empty when none are set up.</summary>
		public string ComputerActionPath
		{
			get { return m_App.Config.S("COMPUTERACTIONPATH"); }
		}

		/// <summary>The status in Dutch, the language the workflow compares statuses in.</summary>
		public string TranslateStatus(string sStatus)
		{
			return TranslateStatus(sStatus, "NL");
		}

		/// <summary>The status (an ACTSTATUSTBL entry, written in any language) in the given language; a status that
		/// is no entry of the table, or has no text in that language, comes back as it is.</summary>
		public string TranslateStatus(string sStatus, string sLanguage)
		{
			sStatus = (sStatus ?? string.Empty).Trim();
			if (sStatus.Length == 0)
				return sStatus;
			string s = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT D2.DESCRIPTION FROM ITEMREL R, ITEM I, DORNENO_STRING D1, DORNENO_STRING D2" +
				" WHERE R.PARENT_KEY = 'ACTSTATUSTBL' AND R.CHILD_TYPE = 'TABLECON' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY = R.CHILD_KEY" +
				" AND I.ITEM_DELETED IS NULL AND D1.STRING_KEY = I.STRING_KEY AND UPPER(D1.DESCRIPTION) = {0}" +
				" AND D2.STRING_KEY = I.STRING_KEY AND D2.LANGUAGE_CODE = {1}", sStatus.ToUpperInvariant(), (sLanguage ?? string.Empty).ToUpperInvariant())).ConvertNullAndTrim();
			return s.Length > 0 ? s : sStatus;
		}

		/// <summary>A value of the table (its first-level entry's text) changed: the decisions that took the old text
		/// from that table (the fields of the DECISION and CDECISION profiles whose TABLE_KEY is the table) get the new
		/// one. The number of decisions changed.</summary>
		public int UpdateDecisionsForChangedTableValue(string sTableKey, string sOldValue, string sNewValue)
		{
			int iChanged = 0;
			if (string.IsNullOrEmpty(sTableKey) || string.IsNullOrEmpty(sOldValue))
				return iChanged;
			DataTable dt = m_App.ParamQuery("ITEMFIELD", "SELECT DISTINCT P.ITEMTYPE_KEY, F.FIELD FROM ITEMFIELD F JOIN ITEMPROFILE P ON P.ITEMPROFILE_KEY = F.ITEMPROFILE_KEY" +
				" WHERE P.ITEMTYPE_KEY IN ('DECISION', 'CDECISION') AND F.TABLE_KEY = {0}", sTableKey);
			foreach (DataRow dr in dt.Rows)
			{
				string sField = dr["FIELD"].ConvertNullAndTrim().ToUpperInvariant();
				if (!Regex.IsMatch(sField, "^[A-Z][A-Z0-9_]*$") || !m_App.Item.IsItemField(sField))
					continue;
				iChanged += m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET " + sField + " = {0} WHERE ITEMTYPE_KEY = {1} AND " + sField + " = {2} AND ITEM_DELETED IS NULL",
					sNewValue ?? string.Empty, dr["ITEMTYPE_KEY"].ConvertNullAndTrim(), sOldValue));
			}
			return iChanged;
		}

		/// <summary>The action book an activity of that handler belongs in for its (Dutch) status: handled ones in
		/// AB_HANDLED_, waiting ones in AB_INACTIVE_, the others in AB_ACTIVE_; empty without a handler.</summary>
		public string GetActionBookKey(string sUserName, string sStatus)
		{
			string sKey18 = DornenoUser.ToUserKey18(sUserName);
			if (sKey18.Length == 0)
				return string.Empty;
			string sState = "ACTIVE";
			if (string.Compare(sStatus, "Afgehandeld", true) == 0)
				sState = "HANDLED";
			else if (string.Compare(sStatus, "Wacht", true) == 0)
				sState = "INACTIVE";
			return "AB_" + sState + "_" + sKey18;
		}

		private static readonly Regex s_rxActionBook = new Regex("^AB_(ROOT|ACTIVE|HANDLED|INACTIVE|ASSIGN|FORWARDED|NOTIF|WKDOCUMENT|WKFOLDER)_(.+)$", RegexOptions.IgnoreCase);

		/// <summary>The user whose action book this is: the one the book was made for (its TEXT7), else the user
		/// (USRINFO item, name in TEXT7) whose 18-character key the book's key ends with, else that key itself;
		/// empty for another key.</summary>
		public string GetActionBookUserName(string sBookKey)
		{
			Match m = s_rxActionBook.Match((sBookKey ?? string.Empty).Trim());
			if (!m.Success)
				return string.Empty;
			string sOwner = m_App.Item.QueryField("TEXT7", sBookKey.Trim());
			if (sOwner.Length > 0)
				return sOwner.ToUpperInvariant();
			string sKey18 = m.Groups[2].Value.ToUpperInvariant();
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT TEXT7 FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND UPPER(TEXT7) LIKE {0}",
				sKey18.Replace("%", "").Replace("_", "\\_") + "%").Rows)
			{
				string sUser = dr["TEXT7"].ConvertNullAndTrim().ToUpperInvariant();
				if (DornenoUser.ToUserKey18(sUser) == sKey18)
					return sUser;
			}
			return sKey18;
		}

		/// <summary>The profile that activities of the action (an ACTION item) are edited with; empty without one.</summary>
		public string GetProfileFromActionCodeKey(string sActionKey)
		{
			if (string.IsNullOrEmpty(sActionKey))
				return string.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEMPROFILE_KEY2 FROM ITEM WHERE ITEM_KEY = {0}", sActionKey)).ConvertNullAndTrim();
		}

		/// <summary>The item's current workflow instance: the last one linked to it; empty when it has none.</summary>
		public string GetWorkflowFromItem(string sItemKey)
		{
			string sItemType = m_App.Item.GetItemType(sItemKey);
			DataTable dt = m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'WORKFLOWINSTANCE' AND RELTYPE_KEY = {1}" +
				" AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE DESC", sItemKey ?? string.Empty, sItemType + "WF");
			return dt.Rows.Count > 0 ? dt.Rows[0][0].ConvertNullAndTrim() : string.Empty;
		}

		/// <summary>The workflow (WORKFLOW item) the instance was started from.</summary>
		public string GetWorkflowOriginal(string sInstanceKey)
		{
			return GetWorkflowOriginal(sInstanceKey, false);
		}

		/// <summary>The workflow (WORKFLOW item) the instance was started from: its WORKFLOW parent link, with
		/// bIncludeUnlinked also one removed since (a finished instance's history), else the instance's parent.</summary>
		public string GetWorkflowOriginal(string sInstanceKey, bool bIncludeUnlinked)
		{
			if (string.IsNullOrEmpty(sInstanceKey))
				return string.Empty;
			string s = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND PARENT_TYPE = 'WORKFLOW'" +
				(bIncludeUnlinked ? string.Empty : " AND ITEMREL_DELETED IS NULL") + " ORDER BY ITEMREL_DELETED", sInstanceKey)).ConvertNullAndTrim();
			return s.Length > 0 ? s : m_App.Item.GetItemParent(sInstanceKey);
		}

		/// <summary>The workflow now in use for one that may have been archived: the key itself while it is current;
		/// else the newest current workflow of the same name in the same place; empty when there is none.</summary>
		public string GetLatestWorkflowFromArchived(string sWorkflowKey)
		{
			if (string.IsNullOrEmpty(sWorkflowKey))
				return string.Empty;
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT SUBJECT1, IT_PARENT_KEY, ARCHIVED, ITEM_DELETED FROM ITEM WHERE ITEM_KEY = {0}", sWorkflowKey);
			if (dt.Rows.Count == 0)
				return string.Empty;
			DataRow dr = dt.Rows[0];
			if (!dr["ARCHIVED"].ConvertNullToBool() && dr["ITEM_DELETED"].ConvertNullAndTrim().Length == 0)
				return sWorkflowKey;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'WORKFLOW' AND SUBJECT1 = {0} AND IT_PARENT_KEY = {1}" +
				" AND (ARCHIVED IS NULL OR ARCHIVED = 0) AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED DESC", dr["SUBJECT1"].ConvertNullAndTrim(), dr["IT_PARENT_KEY"].ConvertNullAndTrim())).ConvertNullAndTrim();
		}

		/// <summary>Completes the step (PROCESSED), with CompleteCase every open step of its main item too; the user must
		/// be allowed to edit the step. The remarks and the chosen result are not kept here.</summary>
		public WFCompleteResult CompleteProcess(IGaltaNiaWFLinkInstance diLink, string sRemarks, WFCompleteMode mode, string sSelectedResult = "")
		{
			try
			{
				if (diLink == null || !diLink.Exists)
					return WFCompleteResult.Failed;
				if (!diLink.Rights.MayEdit)
					return WFCompleteResult.FailedRights;
				diLink.ItemDataRow["PROCESSED"] = "J";
				diLink.Commit();
				if (mode == WFCompleteMode.CompleteCase && diLink.MainItem != null)
					m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET PROCESSED = 'J' WHERE URL = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL",
						diLink.MainItem.ItemKey));
				return WFCompleteResult.Succeeded;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return WFCompleteResult.Failed;
			}
		}

		public DataTable GetActiveWorkflowLinkInstances(string sMainItemKey)
		{
			return GetActiveWorkflowLinkInstances(sMainItemKey, false);
		}

		/// <summary>The open workflow links of the main item (first column their keys, oldest first): not processed
		/// and not deleted; those that only watch (status WATCH) are left out unless bIncludeWatch.</summary>
		public DataTable GetActiveWorkflowLinkInstances(string sMainItemKey, bool bIncludeWatch)
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, MARK, NUM1 FROM ITEM WHERE URL = {0} AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL" +
				" AND (PROCESSED IS NULL OR PROCESSED NOT IN ('Y', 'J', 'y', 'j', '1')) ORDER BY ITEM_CREATED", sMainItemKey ?? string.Empty);
			if (!bIncludeWatch)
				foreach (DataRow dr in dt.Select())
					if (string.Compare(TranslateStatus(dr["MARK"].ConvertNullAndTrim()), "WATCH", true) == 0)
						dt.Rows.Remove(dr);
			return dt;
		}

		public bool HasActiveWorkflowLinks(string sMainItemKey)
		{
			return HasActiveWorkflowLinks(sMainItemKey, false);
		}

		public bool HasActiveWorkflowLinks(string sMainItemKey, bool bIncludeWatch)
		{
			return GetActiveWorkflowLinkInstances(sMainItemKey, bIncludeWatch).Rows.Count > 0;
		}

		/// <summary>The days the item's running postponements have lasted so far (from their start, the link's
		/// STARTDATE, until today), which its planned end dates move by while they run.</summary>
		public int GetActivePostponementTerm(string sMainItemKey)
		{
			int iDays = 0;
			foreach (DataRow dr in m_App.ParamQuery("POSTPONEMENT", "SELECT STARTDATE FROM POSTPONEMENT WHERE ITEM_KEY = {0} AND ENDDATE IS NULL" +
				" AND (DONOTUPDATEDUEDATE IS NULL OR DONOTUPDATEDUEDATE = '0')", sMainItemKey ?? string.Empty).Rows)
			{
				DateTime dtStart = DornenoGlobal.ConvertNullToDate(dr["STARTDATE"]);
				if (dtStart != DateTime.MinValue && dtStart.Date < DateTime.Today)
					iDays += (int)(DateTime.Today - dtStart.Date).TotalDays;
			}
			return iDays;
		}

		/// <summary>The links (ITEMREL keys) of the user's active book whose pending item also waits in the user's
		/// assign book (AB_ASSIGN_), so that the active book shows it once.</summary>
		public IEnumerable<string> GetDuplicateActiveAssignCount(string sActiveBookKey)
		{
			List<string> lst = new List<string>();
			if (string.IsNullOrEmpty(sActiveBookKey) || !sActiveBookKey.StartsWith("AB_ACTIVE_"))
				return lst;
			string sAssignKey = "AB_ASSIGN_" + sActiveBookKey.Substring("AB_ACTIVE_".Length);
			foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT R1.ITEMREL_KEY FROM ITEMREL R1, ITEMREL R2 WHERE R1.PARENT_KEY = {0} AND R1.ITEMREL_DELETED IS NULL" +
				" AND R2.PARENT_KEY = {1} AND R2.CHILD_KEY = R1.CHILD_KEY AND R2.ITEMREL_DELETED IS NULL", sActiveBookKey, sAssignKey).Rows)
				lst.Add(dr[0].ConvertNullAndTrim());
			return lst;
		}

		/// <summary>The item the workflow instance runs for (its URL).</summary>
		public string GetItemFromWorkFlowInstance(string sInstanceKey)
		{
			return m_App.Item.QueryField("URL", sInstanceKey ?? string.Empty).ConvertNullAndTrim();
		}

		/// <summary>Ends the running workflow: the instance and every open step of it (WFINSTANCELINK) are processed.</summary>
		public void TerminateWorkflowInstance(string sInstanceKey)
		{
			if (string.IsNullOrEmpty(sInstanceKey))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET PROCESSED = 'J' WHERE ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND ITEM_DELETED IS NULL" +
				" AND ITEM_KEY IN (SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND RELTYPE_KEY = 'WFINSTANCELINK' AND ITEMREL_DELETED IS NULL)", sInstanceKey));
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET PROCESSED = 'J' WHERE ITEM_KEY = {0}", sInstanceKey));
		}

		/// <summary>Hands a step that waits for its role to one user (its handler, TEXT3), with the remark (TEXT5) when
		/// given; the error says why it could not be (no user, a user outside the step's role, not saved).</summary>
		public void AssignActivity(IGaltaNiaWFLinkInstance diLink, string sRemark, string sNewHandler, out string sError)
		{
			sError = string.Empty;
			if (string.IsNullOrEmpty(sNewHandler))
			{
				sError = m_App.LoadString("WF_ASSIGN_NOUSER");
				return;
			}
			string sRole = diLink.ItemDataRow["TEXT3"].ConvertNullAndTrim();
			string sFullName = null;
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT U.* FROM ITEM R JOIN ITEMREL L ON L.PARENT_KEY = R.ITEM_KEY JOIN ITEM U ON U.ITEM_KEY = L.CHILD_KEY" +
				" WHERE R.ITEMTYPE_KEY = 'USRROLE' AND R.SUBJECT1 = {0} AND R.ITEM_DELETED IS NULL AND L.ITEMREL_DELETED IS NULL AND U.ITEMTYPE_KEY = 'USRINFO'" +
				" AND U.ITEM_DELETED IS NULL", sRole).Rows)
				if (string.Compare(dr["TEXT7"].ConvertNullAndTrim(), sNewHandler, true) == 0 || string.Compare(DornenoUser.GetFullNameFromDataRow(m_App, dr), sNewHandler, true) == 0)
					sFullName = DornenoUser.GetFullNameFromDataRow(m_App, dr);
			if (sFullName == null)
			{
				sError = m_App.LoadString("WF_ASSIGN_NOTINROLE");
				return;
			}
			diLink.ItemDataRow["TEXT3"] = sFullName;
			if (!string.IsNullOrEmpty(sRemark))
				diLink.ItemDataRow["TEXT5"] = sRemark;
			try
			{
				diLink.Commit();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				sError = m_App.LoadString("WF_ASSIGN_NOTSAVED");
			}
		}

		/// <summary>A checklist's outcome (APPROVED, REJECTED...) in the language: its CHECKLIST_&lt;outcome&gt; string.</summary>
		public string TranslateChekclistOutcome(string sOutcome, string sLanguage)
		{
			return m_App.LoadString("CHECKLIST_" + sOutcome, sLanguage);
		}

		/// <summary>Removes the links between the item and its workflow instances (an item moved elsewhere
		/// leaves its workflows behind).</summary>
		public void UnlinkWorkflowsFromMainItem(IGaltaNia diItem)
		{
			if (diItem == null || string.IsNullOrEmpty(diItem.ItemKey))
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMREL SET ITEMREL_DELETED = {0} WHERE PARENT_KEY = {1} AND CHILD_TYPE = 'WORKFLOWINSTANCE' AND ITEMREL_DELETED IS NULL",
				DateTime.Now.TimestampString(), diItem.ItemKey));
		}
	}
}

namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		private readonly App m_App;

		public AppEmail(App app)
		{
			m_App = app;
		}

		/// <summary>The SMTP server every mailbox sends through.</summary>
		public string SMTPServer()
		{
			return m_App.Config.GetGlobalVar("SMTPSERVER");
		}

		public string SMTPUser
		{
			get { return m_App.Config.GetGlobalVar("SMTPUSER"); }
		}

		public string SMTPPassword
		{
			get { return m_App.Config.GetGlobalVar("SMTPPASSWORD"); }
		}

		/// <summary>The key of the Dorneno mailbox, the one mail is sent from.</summary>
		public const string DornenoMailboxKey = "EMAIL_.DORNENO";

		/// <summary>The address mail is sent from: that of the Dorneno mailbox (its URL).</summary>
		public string DornenoMailBoxAddress()
		{
			return m_App.Item.QueryField("URL", DornenoMailboxKey);
		}

		/// <summary>The Dorneno mailbox as a sender: the name it shows (its SURNAME) with its address.</summary>
		public string DornenoMailboxFrom()
		{
			string sAddress = DornenoMailBoxAddress();
			string sName = m_App.Item.QueryField("SURNAME", DornenoMailboxKey);
			return sAddress.Length > 0 && sName.Length > 0 ? new MailAddress(sAddress, sName).ToString() : sAddress;
		}

		/// <summary>The key of the mailbox book of an address, derived from the address: EMAIL_ and the address
		/// upper-cased, or, when that does not fit an item key, EMAIL_ and the start of its MD5 in hex.</summary>
		public string EmailAddressKey(string sAddress)
		{
			string s = (sAddress ?? string.Empty).Trim().ToUpperInvariant();
			if (s.Length == 0)
				return string.Empty;
			if (("EMAIL_" + s).Length <= 32)
				return "EMAIL_" + s;
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return "EMAIL_" + BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(s))).Replace("-", "").Substring(0, 26);
		}

		/// <summary>The mailbox book of the address, made when missing (a CONTAINER of documents under EMAIL, its
		/// address in URL and TEXT1, NUM1 = 1); with a folder, the book of that folder under it. Returns its key.</summary>
		public string CreateEmailBook(string sAddress, string sFolder = null)
		{
			string sKey = EmailAddressKey(sAddress);
			if (sKey.Length == 0)
				return sKey;
			if (!m_App.Item.ItemExistsOrDeleted(sKey))
				NewBook(sKey, "EMAIL", sAddress.Trim(), sAddress.Trim());
			if (string.IsNullOrEmpty(sFolder))
				return sKey;
			string sFolderKey = EmailAddressKey(sAddress.Trim() + "/" + sFolder.Trim());
			if (!m_App.Item.ItemExistsOrDeleted(sFolderKey))
				NewBook(sFolderKey, sKey, sFolder.Trim(), sAddress.Trim());
			return sFolderKey;
		}

		private void NewBook(string sKey, string sParentKey, string sName, string sAddress)
		{
			string sNow = DateTime.Now.TimestampString();
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_CREATED, ITEM_TIMESTAMP, SUBJECT1, TEXT1, URL, NUM1)" +
				" VALUES ({0}, 'CONTAINER', 'DOCUMENT', {1}, {2}, {2}, {3}, {4}, {4}, 1)", sKey, sParentKey, sNow, sName, sAddress));
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL)" +
				" VALUES ({0}, {1}, 'CONTAINER', {2}, 'CONTAINER', 'CONTAINER', 0, 'Y')", Guid.NewGuid().ToString("N").ToUpperInvariant(), sParentKey, sKey));
		}

		/// <summary>True when the mail sent from the address is kept in its mailbox book (NUM3 = 1).</summary>
		public bool SaveSentMail(string sAddress)
		{
			return m_App.Item.QueryField("NUM3", EmailAddressKey(sAddress)) == "1";
		}

		public void SetSaveSentMail(string sAddress, bool bSave)
		{
			string sKey = CreateEmailBook(sAddress);
			if (sKey.Length > 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET NUM3 = {0} WHERE ITEM_KEY = {1}", bSave ? 1 : 0, sKey));
		}

		/// <summary>What a link to the item shows: its subject, else its first text, else its key.</summary>
		public string GetFriendlyUrlDisplayText(string sItemKey)
		{
			string s = m_App.Item.QueryField("SUBJECT1", sItemKey);
			if (s.Length == 0)
				s = m_App.Item.QueryField("TEXT1", sItemKey);
			return s.Length > 0 ? s : sItemKey;
		}

		/// <summary>The link to the item's page (the ITEMPAGEFULLURL setting and the key; pending items, activities
		/// and workflow links, on the pending item page when bPendingItemPage), as plain text (with its display
		/// text first when bWithDisplayText) and, when bHtml, as an HTML anchor. Empty when no page is set up.</summary>
		public string GetMailURLText(string sItemKey, bool bWithDisplayText, bool bHtml, out string sHtmlText, bool bPendingItemPage)
		{
			sHtmlText = string.Empty;
			string sUrl = m_App.Config.ItemPageFullUrl;
			if (sUrl.Length == 0 || string.IsNullOrEmpty(sItemKey))
				return string.Empty;
			string sType = m_App.Item.GetItemType(sItemKey);
			if (bPendingItemPage && (sType == "ACTIVITY" || sType == "WORKFLOWLINKINSTANCE"))
				sUrl = sUrl.Replace("/item.aspx", "/DornenoPendingItem.aspx");
			sUrl += sItemKey;
			string sText = GetFriendlyUrlDisplayText(sItemKey);
			if (bHtml)
				sHtmlText = "<a href='" + sUrl + "'>" + System.Web.HttpUtility.HtmlEncode(sText) + "</a>";
			return bWithDisplayText ? sText + "\r\n" + sUrl : sUrl;
		}

		/// <summary>Tells the handlers of an activity outside a workflow (users linked to it as USERACT) of it by
		/// mail: its action as subject, a link to it as body. False when nobody has an address or sending fails.</summary>
		public bool SendNonWFActivity(IGaltaNia diActivity)
		{
			if (diActivity == null || string.IsNullOrEmpty(diActivity.ItemKey))
				return false;
			DornenoStringList dslTo = new DornenoStringList(false, true, ';');
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT I.EMAIL1 FROM ITEMREL R, ITEM I WHERE R.CHILD_KEY = {0} AND R.RELTYPE_KEY = 'USERACT'" +
				" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY = R.PARENT_KEY AND I.ITEM_DELETED IS NULL", diActivity.ItemKey).Rows)
				dslTo.AddStringToList(dr[0].ConvertNullAndTrim());
			if (!dslTo.HasValues)
				return false;
			SendEmailParameter p = new SendEmailParameter();
			p.Initialize();
			p.To = dslTo.ToString();
			p.ItemKey = diActivity.ItemKey;
			p.Subject = m_App.Item.QueryField("TEXT7", diActivity.ItemKey);
			if (p.Subject.Length == 0)
				p.Subject = GetFriendlyUrlDisplayText(diActivity.ItemKey);
			string sHtml;
			p.BodyText = GetMailURLText(diActivity.ItemKey, true, true, out sHtml, true);
			p.HtmlBodyText = sHtml;
			return SendEmail(p);
		}

		private static readonly Regex s_rxImage = new Regex("(<img[^>]+src\\s*=\\s*['\"])([^'\"]+)(['\"])", RegexOptions.IgnoreCase);

		/// <summary>The mail's parameters from the XML the send form writes (BulkMailAction: ITEMKEY, TO, CC, SUBJECT,
		/// SENDCOPY, FROM, ATTACHMENT, CHANGEDFILENAMES, SENDFILEAS, DATAOPTION), with the HTML body given.</summary>
		public SendEmailParameter SetEmailParametersFromXml(string sXml, string sHtmlBody)
		{
			var p = new SendEmailParameter();
			p.Initialize();
			p.HtmlBodyText = sHtmlBody ?? string.Empty;
			if (string.IsNullOrEmpty(sXml))
				return p;
			var xd = new System.Xml.XmlDocument();
			xd.LoadXml(sXml);
			Func<string, string> v = s => DornenoGlobal.GetXmlNodeValue(xd.DocumentElement, s);
			p.ItemKey = v("ITEMKEY");
			p.To = v("TO");
			p.Cc = v("CC");
			p.Subject = v("SUBJECT");
			p.SendCopy = v("SENDCOPY").ConvertNullToBool();
			p.From = v("FROM");
			p.SelectedFiles = v("ATTACHMENT").Replace(',', '|');
			p.ChangedFileName = v("CHANGEDFILENAMES").Replace(',', '|');
			p.SendFileAs = v("SENDFILEAS");
			p.DataOption = v("DATAOPTION");
			return p;
		}

		/// <summary>Adds the item's chosen files (blob keys separated by "|", or ALL) to the mail: as files, or, with
		/// SendAttachmentAsShortcut, as links in the body. A file given another name is sent as a copy of that name.</summary>
		public SendEmailParameter SetAttachments(SendEmailParameter p, string sSelectedFiles, string sChangedFileNames, IGaltaNia diItem)
		{
			if (diItem == null || string.IsNullOrEmpty(sSelectedFiles))
				return p;
			List<string> lstKeys = new List<string>();
			if (string.Compare(sSelectedFiles, "ALL", true) == 0)
			{
				foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE = 'BLOB' AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE", diItem.ItemKey).Rows)
					lstKeys.Add(dr[0].ConvertNullAndTrim());
			}
			else
				lstKeys.AddRange(sSelectedFiles.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			string[] saNames = (sChangedFileNames ?? string.Empty).Split('|');
			for (int i = 0; i < lstKeys.Count; i++)
			{
				if (p.SendAttachmentAsShortcut)
				{
					string sHtml;
					string sText = GetMailURLText(lstKeys[i], true, true, out sHtml, false);
					p.BodyText = (p.BodyText ?? string.Empty) + Environment.NewLine + sText;
					p.HtmlBodyText = (p.HtmlBodyText ?? string.Empty) + "<br>" + sHtml;
					continue;
				}
				var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(lstKeys[i], m_App, "BLOB") as IGaltaNiaBlob;
				string sPath = diBlob == null ? string.Empty : diBlob.LocalPath;
				if (string.IsNullOrEmpty(sPath) || !System.IO.File.Exists(sPath))
					continue;
				if (i < saNames.Length && saNames[i].Trim().Length > 0)
				{
					string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), DornenoGlobal.DornenoGetUID());
					System.IO.Directory.CreateDirectory(sDir);
					string sCopy = System.IO.Path.Combine(sDir, System.IO.Path.GetFileName(saNames[i].Trim()));
					System.IO.File.Copy(sPath, sCopy, true);
					sPath = sCopy;
				}
				p.AddAttachment(sPath);
			}
			return p;
		}

		/// <summary>Keeps the user's choices of the send form for the next mail: how files go (EMAIL_FILES) and which
		/// data (EMAIL_FIELDS).</summary>
		public void AddEmailDataUserVar(SendEmailParameter p, string sSendFileAs, string sDataOption)
		{
			if (m_App.User == null)
				return;
			m_App.User.SetUserVar("EMAIL_FILES", sSendFileAs ?? string.Empty);
			m_App.User.SetUserVar("EMAIL_FIELDS", sDataOption ?? string.Empty);
		}

		/// <summary>Sends the mail with its files through the SMTP server (SMTPSERVER, the SMTPPORT setting,
		/// SMTPUSER/SMTPPASSWORD when set), from its sender, else the Dorneno mailbox, else the user's own address; a
		/// copy goes to the user when asked.
		/// Images of the HTML body that are files here are embedded when asked. False when it cannot be sent.</summary>
		public bool SendEmail(SendEmailParameter p)
		{
			try
			{
				string sServer = SMTPServer();
				string sUserAddress = m_App.User == null ? string.Empty : m_App.Item.QueryField("EMAIL1", m_App.User.UserItemKey);
				string sFrom = string.IsNullOrEmpty(p.From) ? DornenoMailboxFrom() : p.From;
				if (sFrom.Length == 0)
					sFrom = sUserAddress;
				if (sServer.Length == 0 || sFrom.Length == 0 || string.IsNullOrEmpty(p.To))
				{
					System.Diagnostics.Trace.WriteLine("SendEmail: no SMTP server, sender or recipient for item " + p.ItemKey);
					return false;
				}
				using (MailMessage mm = new MailMessage())
				{
					mm.From = new MailAddress(sFrom);
					AddAddresses(mm.To, p.To);
					AddAddresses(mm.CC, p.Cc);
					if (p.SendCopy && sUserAddress.Length > 0)
						mm.Bcc.Add(sUserAddress);
					mm.Subject = p.Subject ?? string.Empty;
					mm.Body = p.BodyText ?? string.Empty;
					foreach (string sFile in p.Attachments)
						mm.Attachments.Add(new Attachment(sFile));
					if (!string.IsNullOrEmpty(p.HtmlBodyText))
					{
						List<LinkedResource> lstImages = new List<LinkedResource>();
						string sHtml = p.HtmlBodyText;
						if (p.ResolveSendEmailImages)
							sHtml = s_rxImage.Replace(sHtml, m =>
							{
								string sPath = System.Web.HttpUtility.UrlDecode(m.Groups[2].Value.Replace("file:///", string.Empty));
								if (!System.IO.File.Exists(sPath))
									return m.Value;
								LinkedResource lr = new LinkedResource(sPath) { ContentId = "img" + lstImages.Count };
								lstImages.Add(lr);
								return m.Groups[1].Value + "cid:" + lr.ContentId + m.Groups[3].Value;
							});
						AlternateView av = AlternateView.CreateAlternateViewFromString(sHtml, null, "text/html");
						foreach (LinkedResource lr in lstImages)
							av.LinkedResources.Add(lr);
						mm.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(mm.Body, null, "text/plain"));
						mm.AlternateViews.Add(av);
					}
					using (SmtpClient sc = new SmtpClient(sServer, m_App.Config.SMTPPort > 0 ? m_App.Config.SMTPPort : 25))
					{
						if (SMTPUser.Length > 0)
							sc.Credentials = new System.Net.NetworkCredential(SMTPUser, SMTPPassword);
						sc.Send(mm);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		private static void AddAddresses(MailAddressCollection mac, string sAddresses)
		{
			foreach (string s in (sAddresses ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				if (s.Trim().Length > 0)
					mac.Add(s.Trim());
		}
	}
}
