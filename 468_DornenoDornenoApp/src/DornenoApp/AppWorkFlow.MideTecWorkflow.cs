// The workflow actions of the MideTec site's (011) pending-item pages (reject, skip, feedback, postpone, cancel,
// extend, forward, change status, back to the role), its notification subscriptions and its decision-making
// documents, declared in no file: written from their callers on the engine's tables (see App.WorkFlowEmail.cs):
// a step's handler is TEXT3, its remark TEXT5, its status MARK, PROCESSED 'J' when done; an instance's due date
// is DATE2. A remark is kept as a note on the main item. The decision-making templates are the files 414 puts
// under DOTROOT: decisions\proposal\ (proposal, chapter and decision metadata) and decisions\decisionlist\ (the
// list, its chapters, header, footer and logo), each template in a folder <name>_<id>, the final (not concept)
// form in its final\ folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The message with the name it is about: the text's {0} filled in, else the name after it.</summary>
		public string AddRemarks(string sText, string sTarget)
		{
			sText = sText ?? string.Empty;
			if (string.IsNullOrEmpty(sTarget))
				return sText;
			return sText.Contains("{0}") ? string.Format(sText, sTarget) : (sText + " " + sTarget).Trim();
		}

		/// <summary>Keeps the action's remark as a note on the step's main item.</summary>
		private void AddStepNote(IGaltaNiaWFLinkInstance diLink, string sActionString, string sRemarks)
		{
			IGaltaNia diMain = diLink == null ? null : diLink.MainItem;
			if (diMain == null)
				return;
			string sNote = m_App.LoadString(sActionString).Replace("%ACTCODE%", diLink.ItemDataRow["TEXT7"].ConvertNullAndTrim());
			if (!string.IsNullOrEmpty(sRemarks))
				sNote = (sNote + " " + sRemarks).Trim();
			if (sNote.Length == 0)
				return;
			diMain.AddNote(sNote, Note.enNoteType.EntryOnBlob);
			diMain.Commit();
		}

		/// <summary>The case is rejected: the reason noted on the main item and the step's workflow ended.</summary>
		public void RejectCase(IGaltaNiaWFLinkInstance diLink, string sReason)
		{
			if (diLink == null || diLink.WorkflowInstance == null)
				return;
			AddStepNote(diLink, "ACTIVITY_CASEREJECT_ACTION", sReason);
			TerminateWorkflowInstance(diLink.WorkflowInstanceKey);
		}

		/// <summary>Skips the step: it is completed with the remark; the error, or empty when it was skipped. No nested
		/// condition is asked here.</summary>
		public string SkipWorkflowActivity(string sRemarks, IGaltaNiaWFLinkInstance diLink, string sCurrentStatus, out bool bIgnoreNestedCondition)
		{
			bIgnoreNestedCondition = false;
			if (diLink == null || !diLink.Exists)
				return m_App.LoadString("PENDINGITEM_NOTFOUND");
			if (!string.IsNullOrEmpty(sRemarks))
				diLink.ItemDataRow["TEXT5"] = sRemarks;
			WFCompleteResult result = CompleteProcess(diLink, sRemarks, WFCompleteMode.Process);
			if (result != WFCompleteResult.Succeeded)
				return result.ToString();
			AddStepNote(diLink, "ACTIVITY_SKIP_ACTION", sRemarks);
			return string.Empty;
		}

		/// <summary>Asks the target user or role for feedback: a step added by hand to the step's workflow, with the
		/// target as handler, the remark, and BOL1 set when the target may edit the proposal (a guess).</summary>
		public void AssignFeedBackActivity(IGaltaNiaWFLinkInstance diLink, string sTarget, string sRemarks, bool bEditProposal)
		{
			if (diLink == null || diLink.WorkflowInstance == null || string.IsNullOrWhiteSpace(sTarget))
				return;
			IGaltaNia diNew = diLink.WorkflowInstance.AddManualActivity();
			if (diNew == null)
				return;
			diNew.ItemDataRow["TEXT3"] = sTarget.Trim();
			diNew.ItemDataRow["TEXT5"] = sRemarks ?? string.Empty;
			diNew.ItemDataRow["TEXT7"] = m_App.LoadString("FEEDBACK_ACTIVITY");
			diNew.ItemDataRow["BOL1"] = bEditProposal ? 1 : 0;
			diNew.ItemDataRow["DATE1"] = DateTime.Now;
			diNew.Commit();
		}

		/// <summary>Postpones the step's main item: a POSTPONEMENT row from today (the reason in its REASON column), with its
		/// expected end, whether it resumes by itself and whether the due dates stay.</summary>
		public void PostponeActivity(IGaltaNiaWFLinkInstance diLink, string sReason, DateTime dtExpectedEndDate, bool bAutoResume, bool bDoNotUpdateDueDate)
		{
			if (diLink == null || !diLink.Exists)
				return;
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM POSTPONEMENT WHERE WFLINKINSTANCE_KEY = {0}", diLink.ItemKey));
			m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO POSTPONEMENT (WFLINKINSTANCE_KEY, ITEM_KEY, STARTDATE, EXPECTED_ENDDATE, DONOTUPDATEDUEDATE, AUTORESUME, REASON)" +
				" VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})", diLink.ItemKey, diLink.MainItemKey, DateTime.Now,
				dtExpectedEndDate == DateTime.MinValue ? (object)null : dtExpectedEndDate, bDoNotUpdateDueDate ? "1" : "0", bAutoResume ? 1 : 0, sReason ?? string.Empty));
			AddStepNote(diLink, "ACTIVITY_POSTPONE_ACTION", sReason);
		}

		/// <summary>Cancels the step: it is completed with the reason as its remark, which is noted on the main item.</summary>
		public void CancelItem(IGaltaNiaWFLinkInstance diLink, bool bInSearch, string sReason)
		{
			if (diLink == null || !diLink.Exists)
				return;
			diLink.ItemDataRow["TEXT5"] = sReason ?? string.Empty;
			if (CompleteProcess(diLink, sReason, WFCompleteMode.Process) == WFCompleteResult.Succeeded)
				AddStepNote(diLink, "ACTIVITY_CANCEL_ACTION", sReason);
		}

		/// <summary>Extends the case: its workflow's due date (DATE2; today when it has none) moves on by the days.</summary>
		public void ExtendCase(IGaltaNiaWFLinkInstance diLink, string sReason, string sMainItemKey, int iExtendDays)
		{
			if (diLink == null || diLink.WorkflowInstance == null || iExtendDays <= 0)
				return;
			IGaltaNiaWFInstance diInstance = diLink.WorkflowInstance;
			DateTime dtDue = DornenoGlobal.ConvertNullToDate(diInstance.ItemDataRow["DATE2"]);
			diInstance.ItemDataRow["DATE2"] = (dtDue == DateTime.MinValue ? DateTime.Today : dtDue).AddDays(iExtendDays);
			diInstance.Commit();
			AddStepNote(diLink, "ACTIVITY_EXTEND_ACTION", sReason);
		}

		/// <summary>The full name of the user (user or full name) or the name of the role (USRROLE) the target names;
		/// null when it names neither.</summary>
		private string ResolveHandler(string sTarget)
		{
			sTarget = (sTarget ?? string.Empty).Trim();
			if (sTarget.Length == 0)
				return null;
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL").Rows)
				if (string.Compare(dr["TEXT7"].ConvertNullAndTrim(), sTarget, true) == 0 || string.Compare(DornenoUser.GetFullNameFromDataRow(m_App, dr), sTarget, true) == 0)
					return DornenoUser.GetFullNameFromDataRow(m_App, dr);
			string sRole = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND UPPER(SUBJECT1) = {0} AND ITEM_DELETED IS NULL",
				sTarget.ToUpperInvariant())).ConvertNullAndTrim();
			return sRole.Length > 0 ? sRole : null;
		}

		/// <summary>Forwards the step to the user or role named (its new handler), with the remark; bHandlerValid is
		/// false when the target is no user or role.</summary>
		public void ForwardItem(IGaltaNiaWFLinkInstance diLink, string sRemarks, string sTarget, out bool bHandlerValid)
		{
			string sHandler = ResolveHandler(sTarget);
			bHandlerValid = sHandler != null;
			if (!bHandlerValid || diLink == null || !diLink.Exists)
				return;
			diLink.ItemDataRow["TEXT3"] = sHandler;
			diLink.ItemDataRow["TEXT5"] = sRemarks ?? string.Empty;
			diLink.Commit();
			AddStepNote(diLink, "ACTIVITY_FORWARD_ACTION", sRemarks);
		}

		/// <summary>The step gets the status (MARK), with the remark.</summary>
		public void ChangeStatus(IGaltaNiaWFLinkInstance diLink, string sRemarks, string sStatus)
		{
			if (diLink == null || !diLink.Exists)
				return;
			diLink.ItemDataRow["MARK"] = sStatus ?? string.Empty;
			if (!string.IsNullOrEmpty(sRemarks))
				diLink.ItemDataRow["TEXT5"] = sRemarks;
			diLink.Commit();
			AddStepNote(diLink, "ACTIVITY_CHANGESTATUS_ACTION", sRemarks);
		}

		/// <summary>A step a user took on from its role goes back to the role (its handler is the role's name again).</summary>
		public void BackToUserRole(IGaltaNiaWFLinkInstance diLink, string sRemarks)
		{
			if (diLink == null || !diLink.Exists)
				return;
			string sRole = diLink.UserRoleName;
			if (sRole.Length == 0)
				return;
			diLink.ItemDataRow["TEXT3"] = sRole;
			if (!string.IsNullOrEmpty(sRemarks))
				diLink.ItemDataRow["TEXT5"] = sRemarks;
			diLink.Commit();
			AddStepNote(diLink, "ACTIVITY_BACKTOUSERROLE_ACTION", sRemarks);
		}

		/// <summary>The workflow instance the step belongs to (WFINSTANCELINK), with bIncludeUnlinked also one whose
		/// link was removed since; empty when none.</summary>
		public string GetWorkflowInstanceFromLinkInstance(string sLinkInstanceKey, bool bIncludeUnlinked)
		{
			if (string.IsNullOrEmpty(sLinkInstanceKey))
				return string.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = {0} AND RELTYPE_KEY = 'WFINSTANCELINK'" +
				(bIncludeUnlinked ? string.Empty : " AND ITEMREL_DELETED IS NULL") + " ORDER BY ITEMREL_DELETED", sLinkInstanceKey)).ConvertNullAndTrim();
		}

		private const string UNSUBSCRIBED_CACHEKEY = "UNSubscribedNotification";

		/// <summary>Who does not want whose notifications (UNSUBSCRIBEDNOTIFICATIONS: ID, USERNAME (upper case),
		/// UNSUBSCRIBEDUSERS, UNSUBSCRIBEDNOTIFICATIONTYPE: the types' bits, empty for all), sorted by USERNAME; kept in
		/// the expiring cache under UNSubscribedNotification, which the management pages clear. The table is made on
		/// first use.</summary>
		public DataView UNSubscribedNotification
		{
			get
			{
				DataView dv = m_App.Cache.ExpiringCache[UNSUBSCRIBED_CACHEKEY] as DataView;
				if (dv != null)
					return dv;
				try
				{
					m_App.DataConn.SqlExec("CREATE TABLE UNSUBSCRIBEDNOTIFICATIONS (ID VARCHAR(32) NOT NULL PRIMARY KEY, USERNAME VARCHAR(255), UNSUBSCRIBEDUSERS VARCHAR(255), UNSUBSCRIBEDNOTIFICATIONTYPE INT)");
				}
				catch (Exception)
				{
					// the table is there already
				}
				DataTable dt = m_App.ParamQuery("UNSUBSCRIBEDNOTIFICATIONS", "SELECT ID, USERNAME, UNSUBSCRIBEDUSERS, UNSUBSCRIBEDNOTIFICATIONTYPE FROM UNSUBSCRIBEDNOTIFICATIONS");
				dv = new DataView(dt, string.Empty, "USERNAME", DataViewRowState.CurrentRows);
				m_App.Cache.ExpiringCache.Insert(UNSUBSCRIBED_CACHEKEY, dv, null, DateTime.UtcNow.AddMinutes(10), System.Web.Caching.Cache.NoSlidingExpiration);
				return dv;
			}
		}

		private static readonly string[] s_asProposalTemplates = { "proposaltemplate.html", "chaptertemplate.html", "decisionmetadatatemplate.html" };

		/// <summary>The path of a decision-making template file: under decisions\proposal\ for the proposal's files,
		/// else under decisions\decisionlist\; in the template's folder when one is chosen (not "default"); in its
		/// final\ folder unless the concept is included. The item and the addendum flag choose nothing here.</summary>
		public string GetDecisionMakingPdfTemplatePath(bool includeConcept, bool isAddendum, IGaltaNia diItem, string sFileName, string sTemplateName = "")
		{
			string sPath = Path.Combine(m_App.Config.DotRoot, "decisions",
				Array.IndexOf(s_asProposalTemplates, (sFileName ?? string.Empty).ToLowerInvariant()) >= 0 ? "proposal" : "decisionlist");
			if (!string.IsNullOrEmpty(sTemplateName) && string.Compare(sTemplateName, "default", true) != 0)
				sPath = Path.Combine(sPath, sTemplateName);
			if (!includeConcept)
				sPath = Path.Combine(sPath, "final");
			return Path.Combine(sPath, sFileName ?? string.Empty);
		}

		/// <summary>The template file's text; when it is missing, the same file of the default template (the type's
		/// folder); empty when neither is there.</summary>
		public string GetDecisionMakingPdfTemplateHtml(string sTemplatePath, string sFileName)
		{
			if (!string.IsNullOrEmpty(sTemplatePath) && File.Exists(sTemplatePath))
				return File.ReadAllText(sTemplatePath);
			string sDefault = GetDecisionMakingPdfTemplatePath(true, false, null, sFileName);
			return File.Exists(sDefault) ? File.ReadAllText(sDefault) : string.Empty;
		}

		private static readonly Regex s_rxMarkup = new Regex(@"<(script|style)\b[^>]*>.*?</\1>|\s(on\w+|contenteditable|data-[\w-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		/// <summary>A chapter's text (its BuildUp memo) as the decision list takes it: without scripts, styles, event
		/// handlers and the editor's attributes.</summary>
		public static string CleanDecisionListMarkup(string sHtml)
		{
			return string.IsNullOrEmpty(sHtml) ? string.Empty : s_rxMarkup.Replace(sHtml, string.Empty);
		}

		/// <summary>The end date of each status the step's workflow went through (CONCEPT, ACCORDEREN...: the status in
		/// upper case) as the user's language writes dates.</summary>
		public Dictionary<string, string> GetEndDateList(IGaltaNiaWFLinkInstance diLink)
		{
			var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (diLink == null || diLink.WorkflowInstance == null)
				return dic;
			foreach (KeyValuePair<string, DateTime> kv in diLink.WorkflowInstance.GetStatusCompletionDates())
				dic[kv.Key.ToUpperInvariant()] = DornenoDate.CustomDateFormat(kv.Value, m_App.User.Language);
			return dic;
		}

		private static readonly Regex s_rxFieldToken = new Regex("%([A-Za-z][A-Za-z0-9_]*)%");

		/// <summary>The main item's proposal: the proposal template with each %FIELD% the item's value, written as
		/// &lt;TEMPPATH&gt;\Proposal_&lt;key&gt;.pdf. No HTML-to-PDF renderer is served here, so the file holds the
		/// filled template's HTML. The path; empty when the item or the template is missing.</summary>
		public string CreateProposalPdf(string sMainItemKey)
		{
			IGaltaNia diItem = string.IsNullOrEmpty(sMainItemKey) ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, m_App);
			if (diItem == null || !diItem.Exists)
				return string.Empty;
			string sHtml = GetDecisionMakingPdfTemplateHtml(GetDecisionMakingPdfTemplatePath(true, false, diItem, "proposaltemplate.html"), "proposaltemplate.html");
			if (sHtml.Length == 0)
				return string.Empty;
			DataRow dr = diItem.ItemDataRow;
			sHtml = s_rxFieldToken.Replace(sHtml, m => dr.Table.Columns.Contains(m.Groups[1].Value) ? System.Web.HttpUtility.HtmlEncode(dr[m.Groups[1].Value].ConvertNullAndTrim()) : m.Value);
			string sDir = string.IsNullOrEmpty(m_App.Config.TempPath) ? Path.GetTempPath() : m_App.Config.TempPath;
			Directory.CreateDirectory(sDir);
			string sFile = Path.Combine(sDir, "Proposal_" + sMainItemKey + ".pdf");
			File.WriteAllText(sFile, sHtml, Encoding.UTF8);
			return sFile;
		}
	}
}
