// The workflow members the MideTec site's (011) pending-item pages ask: a workflow's default postponement (the
// designer's PostponementDuration attribute of its file, kept as the workflow's memo, in days: a guess beside
// AllowPostponement), a step's handler key, the step to open after a case was completed, and a step marked handled.
namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using System.Xml;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaWorkFlow
	{
		/// <summary>The workflow file's PostponementDuration attribute (days); 0 when none.</summary>
		public int PostponementDuration
		{
			get
			{
				string sXml = Memo;
				if (string.IsNullOrEmpty(sXml) || !sXml.TrimStart().StartsWith("<"))
					return 0;
				try
				{
					var xd = new XmlDocument();
					xd.LoadXml(sXml);
					return xd.DocumentElement == null ? 0 : DornenoGlobal.ConvertNullToInt32(xd.DocumentElement.GetAttribute("PostponementDuration"));
				}
				catch (XmlException)
				{
					return 0;
				}
			}
		}
	}

	public partial class OGaltaNiaWFInstance
	{
		public int PostponementDuration
		{
			get
			{
				var diWorkflow = Workflow as OGaltaNiaWorkFlow;
				return diWorkflow == null ? 0 : diWorkflow.PostponementDuration;
			}
		}
	}

	public partial class OGaltaNiaWFLinkInstance
	{
		/// <summary>The step's user role (HandlerRoleKey), else the user (USRINFO) whose user or full name is its handler (TEXT3).</summary>
		public string ActionHandlerKey
		{
			get
			{
				string sKey = HandlerRoleKey;
				if (sKey.Length > 0)
					return sKey;
				string sHandler = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]);
				if (sHandler.Length == 0)
					return string.Empty;
				foreach (DataRow dr in Application.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL").Rows)
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]), sHandler, true) == 0 || string.Compare(DornenoUser.GetFullNameFromDataRow(Application, dr), sHandler, true) == 0)
						return DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				return string.Empty;
			}
		}

		/// <summary>The main item's oldest step still open after the case was completed (a step a case type's
		/// workflow makes again, such as its decision document's); null when none is.</summary>
		public IGaltaNiaWFLinkInstance HandleCaseTypeWorkflow(WFCompleteMode mode)
		{
			if (MainItemKey.Length == 0)
				return null;
			foreach (DataRow dr in Application.WorkFlow.GetActiveWorkflowLinkInstances(MainItemKey).Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
				if (string.Compare(sKey, ItemKey, true) != 0)
					return Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, Application, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
			}
			return null;
		}

		/// <summary>The step is handled: status Afgehandeld (the workflow's Dutch status), PROCESSED 'J'.</summary>
		public void UpdateItemDataRowForHandling()
		{
			ItemDataRow["MARK"] = "Afgehandeld";
			ItemDataRow["PROCESSED"] = "J";
		}
	}
}
