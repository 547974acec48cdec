namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using Dorneno.EvdaBex;
	using Dorneno.EvdaBex.Ztc;
	using Dorneno.GaltaNia;

	/// <summary>The step members the TorraDex site's workflow views and edit forms (012, 458) ask.</summary>
	public partial class OGaltaNiaWFLinkInstance
	{
		/// <summary>The user role the step is for: the role its handler (TEXT3) names, else its design step's handling
		/// role (WFLINKHANDLINGROLE); empty when none.</summary>
		public string UserRoleKey
		{
			get
			{
				string sKey = HandlerRoleKey;
				if (sKey.Length == 0 && WorkflowLink != null)
					sKey = WorkflowLink.UserRoleKey ?? string.Empty;
				return sKey;
			}
		}

		/// <summary>The name (SUBJECT1) of the step's user role; empty when none.</summary>
		public string UserRoleName
		{
			get
			{
				string sKey = UserRoleKey;
				return sKey.Length == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sKey));
			}
		}

		/// <summary>A step added by hand that is for a user role.</summary>
		public bool IsManualActivityAssignedToUserRole
		{
			get { return IsManual && UserRoleKey.Length > 0; }
		}

		/// <summary>The user of that name (or full name) is the step's handler (TEXT3), or in the user role the handler names.</summary>
		public bool CanHandleActivity(string sUserName)
		{
			string sHandler = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]);
			sUserName = (sUserName ?? string.Empty).Trim();
			if (sHandler.Length == 0 || sUserName.Length == 0)
				return false;
			if (string.Compare(sHandler, sUserName, true) == 0 || string.Compare(sHandler, Application.Item.GetFullNameFromUserName(sUserName), true) == 0)
				return true;
			string sRoleKey = HandlerRoleKey;
			if (sRoleKey.Length == 0)
				return false;
			foreach (DataRow dr in Application.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND UPPER(TEXT7) = {0} AND ITEM_DELETED IS NULL",
				sUserName.ToUpperInvariant()).Rows)
				if (Application.Item.ItemRelExists(sRoleKey, DornenoGlobal.ConvertNullAndTrim(dr[0])))
					return true;
			return false;
		}

		/// <summary>The statuses of the case type (null without one or without statuses).</summary>
		public CaseTypeStatus[] GetCaseTypeStatuses(CaseType oCaseType)
		{
			return oCaseType == null || oCaseType.CaseTypeStatusses == null ? null : oCaseType.CaseTypeStatusses.Statusses;
		}

		/// <summary>The main item's form field that takes the workflow's status table (the workflow's TITLE, first level);
		/// null when the workflow has none or the item no such field.</summary>
		public DornenoField StatusTableField
		{
			get
			{
				IGaltaNia diMain = MainItem;
				if (diMain == null || WorkflowLink == null || WorkflowLink.Workflow == null)
					return null;
				string sTableKey = DornenoGlobal.ConvertNullAndTrim(WorkflowLink.Workflow.ItemDataRow["TITLE"]);
				return sTableKey.Length == 0 || diMain.FormFields == null ? null : diMain.FormFields.GetFieldFromTableKey(sTableKey, 1);
			}
		}

		/// <summary>The status the step's design step sets (its TITLE: a TABLECON value, whose text is its SUBJECT1), and in
		/// sNextStatus that of the first following design step that sets one; empty when none.</summary>
		public string GetCurrentStatusFromWFLInstance(out string sNextStatus)
		{
			sNextStatus = string.Empty;
			IGaltaNiaWFLink diLink = WorkflowLink;
			if (diLink == null)
				return string.Empty;
			foreach (string sNextKey in Application.WorkFlow.GetNextLinksForLink(diLink.ItemKey))
			{
				string sValueKey = DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("TITLE", sNextKey));
				if (sValueKey.Length > 0)
				{
					sNextStatus = DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sValueKey));
					break;
				}
			}
			string sStatusKey = diLink.StatusTableValueKey;
			return sStatusKey.Length == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sStatusKey));
		}

		/// <summary>Sets the step's outcome (TEXT5) from its checklist's answers, as the actionable-message replies do: the
		/// outcome text of all checks holding, or of not all (the caller saves it).</summary>
		public void CalculateCheckListOutcome()
		{
			ChecklistInstance.EvaluateAutoChecks();
			ItemDataRow["TEXT5"] = ChecklistInstance.OutCome();
		}
	}
}
