// The workflow members the TorraDex site's decision, postponement and workflow detail pages (012, 458) ask (declared
// in 468's IGaltaNia.DecisionMaking.cs). A design step keeps its processing time in NUM5 (days, an hour counting
// 0.04), its count in working days in BOL6, its forwarding in NUM6 (the designer's No 0, Unlimited 1, WithinRole 2)
// and its handler as the item linked by WFLINKHANDLINGUSR (a user, or %HANDLER% / %PREVHANDLER%), as the designer
// (476) stores them; a workflow allows postponement when the designer's AllowPostponement attribute of its file
// (kept as the workflow's memo) is 1.
namespace Dorneno.GaltaNias
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Xml;
	using Dorneno.DornenoApp.WorkFlow;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaWorkFlow
	{
		/// <summary>The workflow's step where the case's result is chosen (AppWorkFlow.FindChooseResultLink); null when none.</summary>
		public IGaltaNiaWFLink ResultLink
		{
			get
			{
				string sKey = Application.WorkFlow.FindChooseResultLink(ItemKey);
				return sKey.Length == 0 ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "WORKFLOWLINK") as IGaltaNiaWFLink;
			}
		}

		/// <summary>The workflow file's AllowPostponement attribute is 1.</summary>
		public bool AllowPostponement
		{
			get
			{
				string sXml = Memo;
				if (string.IsNullOrEmpty(sXml) || !sXml.TrimStart().StartsWith("<"))
					return false;
				try
				{
					var xd = new XmlDocument();
					xd.LoadXml(sXml);
					return xd.DocumentElement != null && xd.DocumentElement.GetAttribute("AllowPostponement") == "1";
				}
				catch (XmlException)
				{
					return false;
				}
			}
		}
	}

	public partial class OGaltaNiaWFInstance
	{
		/// <summary>The instance's parent when it is a WORKFLOW (a manual workflow has none).</summary>
		public IGaltaNiaWorkFlow Workflow
		{
			get
			{
				string sParentKey = ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
				if (sParentKey.Length == 0 || string.Compare(Application.Item.GetItemType(sParentKey), "WORKFLOW", true) != 0)
					return null;
				return Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentKey, Application, "WORKFLOW") as IGaltaNiaWorkFlow;
			}
		}

		public bool AllowPostponement
		{
			get
			{
				var diWorkflow = Workflow as OGaltaNiaWorkFlow;
				return diWorkflow != null && diWorkflow.AllowPostponement;
			}
		}

		/// <summary>The postponements of the instance's steps: when each began and ended, the step's action (TEXT7) and the
		/// reason given (REASON).</summary>
		public DataSet PostponementOverviewDataSet
		{
			get
			{
				DataTable dt = Application.ParamQuery("POSTPONEMENT", "SELECT P.STARTDATE, I.TEXT7 AS ACTIVITY, P.ENDDATE, P.REASON FROM POSTPONEMENT P JOIN ITEM I ON I.ITEM_KEY = P.WFLINKINSTANCE_KEY" +
					" WHERE I.IT_PARENT_KEY = {0} AND I.ITEM_DELETED IS NULL ORDER BY P.STARTDATE", ItemKey);
				DataSet ds = dt.DataSet ?? new DataSet();
				if (dt.DataSet == null)
					ds.Tables.Add(dt);
				return ds;
			}
		}

		/// <summary>For each status (the text of the design step's status value) the instance's done steps set, when the
		/// last of them was done (the step's last change).</summary>
		public Dictionary<string, DateTime> GetStatusCompletionDates()
		{
			var dic = new Dictionary<string, DateTime>();
			foreach (string sKey in LinkInstanceKeys)
			{
				var diLink = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
				if (diLink == null || !diLink.IsCompleted || diLink.WorkflowLink == null)
					continue;
				string sStatusKey = diLink.WorkflowLink.StatusTableValueKey;
				if (sStatusKey.Length == 0)
					continue;
				string sStatus = DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sStatusKey));
				DateTime dtDone = DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(diLink.ItemDataRow["ITEM_TIMESTAMP"]));
				if (sStatus.Length > 0 && (!dic.ContainsKey(sStatus) || dic[sStatus] < dtDone))
					dic[sStatus] = dtDone;
			}
			return dic;
		}
	}

	public partial class OGaltaNiaWFLink
	{
		public string ActionHandler
		{
			get
			{
				string sKey = Related("WFLINKHANDLINGUSR");
				if (sKey.Length == 0 || sKey.StartsWith("%"))
					return sKey;
				string sName = DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sKey));
				return sName.Length > 0 ? sName : sKey;
			}
		}

		public string UserRoleName
		{
			get
			{
				string sKey = UserRoleKey;
				return sKey.Length == 0 || sKey.StartsWith("%") ? string.Empty : DornenoGlobal.ConvertNullAndTrim(Application.Item.QueryField("SUBJECT1", sKey));
			}
		}

		/// <summary>The designer's forwarding: none stays with the role (Role), within the role goes to one of its users
		/// (UserInRole), unlimited to anyone (ForwardCompleteManual).</summary>
		public ForwardType ForwardType
		{
			get
			{
				switch (ItemDataRow == null ? 0 : DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM6"]))
				{
					case 1: return ForwardType.ForwardCompleteManual;
					case 2: return ForwardType.UserInRole;
					default: return ForwardType.Role;
				}
			}
		}

		public double StandardTime
		{
			get { return ItemDataRow == null ? 0d : DornenoGlobal.ConvertNullToDouble(ItemDataRow["NUM5"]); }
		}

		public bool UseWeekDays()
		{
			return ItemDataRow != null && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6"]);
		}
	}

	public partial class OGaltaNiaWFLinkInstance
	{
		public bool IsAuthenticationRequired
		{
			get { return Application.WorkFlow.IsAuthenticationRequiredForAction(Application.WorkFlow.GetActionCodeForLink(ItemKey)); }
		}

		/// <summary>True when the design step's decision table holds live values (its values were read before the user
		/// was known), so that the caller reads them again.</summary>
		public bool CorrectEmptyDecisionTable()
		{
			string sTableKey = WorkflowLink == null ? string.Empty : WorkflowLink.DecisionTableKey;
			if (sTableKey.Length == 0)
				return false;
			return Application.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEM_DELETED IS NULL", sTableKey).Rows.Count > 0;
		}
	}
}
