// A workflow step's settings as the workflow designer (476) stores them on the WORKFLOWLINK item: its kind in NUM1,
// a decision's kind in NUM2, a wait step's kind in NUM4, the status value in TITLE, the result value in DEPARTMENT;
// the handling role (WFLINKHANDLINGROLE), distribution algorithm (WFLINKDISTALGO), action code (WORKFLOWLINKACTION)
// and outcome table (WFOUTCOMETABLE) are the items the step links to.
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNiaWFLink
	{
		public Dorneno.DornenoApp.WorkFlow.LinkType LinkType
		{
			get { return (Dorneno.DornenoApp.WorkFlow.LinkType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]); }
		}

		public LinkDecisionType DecisionType
		{
			get { return (LinkDecisionType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]); }
		}

		public WaitingType WaitingType
		{
			get { return (WaitingType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM4"]); }
			set { ItemDataRow["NUM4"] = (int)value; }
		}

		public string UserRoleKey { get { return Related("WFLINKHANDLINGROLE"); } }

		public string DistributionAlgorithm { get { return Related("WFLINKDISTALGO"); } }

		public string ActionCodeKey { get { return Related("WORKFLOWLINKACTION"); } }

		/// <summary>The name (SUBJECT1) of the step's action code.</summary>
		public string ActionCodeName
		{
			get
			{
				string sKey = ActionCodeKey;
				return sKey.Length == 0 ? string.Empty : Application.Item.QueryField("SUBJECT1", sKey).ConvertNullAndTrim();
			}
		}

		public string DecisionTableKey { get { return Related("WFOUTCOMETABLE"); } }

		public string StatusTableValueKey
		{
			get { return ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TITLE"]); }
		}

		public string ResultTableValueKey
		{
			get { return ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["DEPARTMENT"]); }
		}

		private string Related(string sRelType)
		{
			return string.IsNullOrEmpty(ItemKey) ? string.Empty : Application.Item.RelatedChildKey(ItemKey, sRelType);
		}
	}

	public partial class OGaltaNiaChecklist
	{
		/// <summary>The checklist's name (SUBJECT1).</summary>
		public string Name
		{
			get { return ItemDataRow == null ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]); }
			set
			{
				if (ItemDataRow != null)
					ItemDataRow["SUBJECT1"] = value ?? string.Empty;
			}
		}
	}
}
