/*
 * Represents one link of a workflow graph that WfLinkNodeManager builds. The constructor reads the
 * link's definition row through the manager and derives its type, decision kind, description,
 * handler, distribution algorithm and due term. The manager then fills the parent and child
 * connections and the backslash-separated path from the start link. DirectParent and
 * IndentNextLevel read these to decide indentation. ChildConnections and ChildConnectionOutcomes
 * are parallel lists and stay aligned only when filled through AddChildConnection.
 */
using System;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Data;
using LinkType = Dorneno.DornenoApp.WorkFlow.LinkType;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// This is a datastructure that holds properties of a workflow link like the LinkType,
	/// admin controlled deadline. A LinkType enumeration is used to unify all linktypes within the 
	/// workflow department, which is RouteCarboncopy, Action, Checklist and Decision.
	/// </summary>
	public class WfLinkNode
	{
		private string m_sItemKey;
		private string m_sDescription;
		private LinkType m_wflLinkType;
		private WfLinkNodeManager m_wflManager;
		private string m_sDistributionAlgorithm = string.Empty;
		private string m_sHandler = string.Empty;
		private TimeSpan m_tsDueTerm;
		private int m_iOwnIndentLevel;
		private string m_sPathToStartNode = "";
		private List<WfLinkNode> m_wflChildConnections = new List<WfLinkNode>();
		private List<string> m_sChildConnectionOutcomes = new List<string>();
		private List<WfLinkNode> m_wflParentConnections = new List<WfLinkNode>();
		private bool m_bCountInWorkDays;
		/// <summary>
		/// Stays NotDefined until the LinkType setter or the Checklist branch of LoadNodeProperties
		/// assigns it.
		/// </summary>
		private LinkDecisionType m_iLinkDecisionType = LinkDecisionType.NotDefined;

		/// <summary>
		/// The manager's WorkflowDefintion must already be set, since LoadNodeProperties queries
		/// its views during construction.
		/// </summary>
		public WfLinkNode(WfLinkNodeManager wflManager, string sItemKey)
		{
			ItemKey = sItemKey;
			m_wflManager = wflManager;
			LoadNodeProperties();
		}

		/// <summary>
		/// Set in the Item Profile
		/// </summary>
		public bool CountInWorkDays
		{
			get { return m_bCountInWorkDays; }
			set { m_bCountInWorkDays = value; }
		}
		public string Description
		{
			get { return m_sDescription; }
			set { m_sDescription = value; }
		}
		public string DistributionAlgorithm
		{
			get { return m_sDistributionAlgorithm; }
			set { m_sDistributionAlgorithm = value; }
		}
		public string Handler
		{
			get { return m_sHandler; }
			set { m_sHandler = value; }
		}

		public LinkType LinkType
		{
			get { return m_wflLinkType; }
			// ManualDecision and DecisionTable are stored as Checklist, with the kind moved into
			// LinkDecisionType. So setting DecisionTable and reading LinkType back gives
			// Checklist. LoadNodeProperties may later overwrite that decision type in its
			// Checklist branch.
			set
			{
				if (value == LinkType.ManualDecision)
				{
					value = LinkType.Checklist;
					LinkDecisionType = LinkDecisionType.SubworkflowInstance;
				}
				else if (value == LinkType.DecisionTable)
				{
					value = LinkType.Checklist;
					LinkDecisionType = LinkDecisionType.DecisionTable;
				}

				m_wflLinkType = value;
			}
		}

		public string ItemKey
		{
			get { return m_sItemKey; }
			set { m_sItemKey = value; }
		}

		public string PathToStartNode
		{
			get { return m_sPathToStartNode; }
			set { m_sPathToStartNode = value; }
		}
		/// <summary>
		/// Child Connections
		/// </summary>
		public List<WfLinkNode> ChildConnections
		{
			get { return m_wflChildConnections; }
			set { m_wflChildConnections = value; }
		}
		/// <summary>
		/// Outcome descriptions aligned with the corresponding Child connections.
		/// </summary>
		public List<string> ChildConnectionOutcomes
		{
			get { return m_sChildConnectionOutcomes; }
			set { m_sChildConnectionOutcomes = value; }
		}
		/// <summary>
		/// Parent Connection
		/// </summary>
		public List<WfLinkNode> ParentConnections
		{
			get { return m_wflParentConnections; }
			set { m_wflParentConnections = value; }
		}
		/// <summary>
		/// LoadNodeProperties sets this kind only for checklist links with BOL1 set whose item type
		/// is neither CHECKLIST nor WORKFLOWINSTANCE.
		/// </summary>
		public bool ManualDecision
		{
			get { return LinkDecisionType == LinkDecisionType.ManualDecision; }
		}
		public LinkDecisionType LinkDecisionType
		{
			get { return m_iLinkDecisionType; }
			set { m_iLinkDecisionType = value; }
		}

		/// <summary>
		/// When the key has no row, nothing is set: Description stays null and the due term stays
		/// zero.
		/// </summary>
		public void LoadNodeProperties()
		{
			DataRow drRow = m_wflManager.FindLinkByKey(ItemKey);
			if (drRow != null)
			{
				LinkType = (LinkType)DornenoGlobal.ConvertNullToInt32(drRow["NUM1"]);
				if (drRow["NUM5"] != System.DBNull.Value)
				{
					//Convert Dorneno time to normble timespan
					try
					{
						// NUM5 divided by 1/25 gives whole hours, with the cast dropping any
						// fraction, and these are split into days and hours. For example, 2 gives
						// 50 hours, that is 2 days and 2 hours.
						int iHours = (int)(Convert.ToDouble(drRow["NUM5"]) / (1.0 / 25.0));
						int iDays = (iHours - (iHours % 24)) / 24;
						iHours = iHours % 24;
						m_tsDueTerm = new TimeSpan(iDays, iHours, 0, 0);
					}
					catch { }
				}
				m_bCountInWorkDays = DornenoGlobal.ConvertNullToBool(drRow["BOL6"]);
				string sDescriptionFromWfLink = "";
				bool bManualDecision = false;
				// The handler is looked up for every link type, before the type-specific fields.
				m_sHandler = m_wflManager.FindActionHandler(ItemKey);
				switch (LinkType)
				{
					case LinkType.Action:
						sDescriptionFromWfLink = m_wflManager.FindActionDescription(ItemKey);
						m_sDistributionAlgorithm = m_wflManager.FindActionDistributionAlrogithm(ItemKey);
						break;
					case LinkType.Checklist:
						sDescriptionFromWfLink = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT7"]);
						bManualDecision = DornenoGlobal.ConvertNullToBool(drRow["BOL1"]);
						m_sDistributionAlgorithm = m_wflManager.FindActionDistributionAlrogithm(ItemKey);

						// Checked in this order, case-insensitively. CHECKLIST gives
						// DecisionTable. WORKFLOWINSTANCE gives SubworkflowInstance and replaces
						// the TEXT7 description with localized text. Otherwise BOL1 gives
						// ManualDecision, and anything else gives WorkflowLink.
						string linkTypeForChecklist = DornenoGlobal.ConvertNullAndTrim(drRow["ITEMTYPE_KEY2"]);
						if (string.Compare(linkTypeForChecklist, "CHECKLIST", true) == 0)
						{
							LinkDecisionType = LinkDecisionType.DecisionTable;
						}
						else if (string.Compare(linkTypeForChecklist, "WORKFLOWINSTANCE", true) == 0)
						{
							LinkDecisionType = LinkDecisionType.SubworkflowInstance;
							sDescriptionFromWfLink = Common.DornenoApp.LoadString("SUBWORKFLOW");
						}
						else if (bManualDecision)
						{
							LinkDecisionType = LinkDecisionType.ManualDecision;
						}
						else { LinkDecisionType = LinkDecisionType.WorkflowLink;}
						break;
					case LinkType.ComputerAction:
						sDescriptionFromWfLink = Common.DornenoApp.LoadString("COMPUTERACTION");
						// For example, with TEXT7 "Sent" the description becomes the localized
						// COMPUTERACTION text followed by " - Sent".
						string sOutomeDescription = DornenoGlobal.ConvertNullAndTrim(drRow["TEXT7"]);
						if (sOutomeDescription.Length > 0)
						{
							sDescriptionFromWfLink += " - " + sOutomeDescription;
						}
						break;
					case LinkType.Manually:
					default:
						// The resource key is the enum name in upper case, so Manually looks up
						// "MANUALLY".
						string sKeyName = this.LinkType.ToString().ToUpper();
						sDescriptionFromWfLink = Common.DornenoApp.LoadString(sKeyName);
						break;
				}
				//Define the node description
				Description = sDescriptionFromWfLink;
			}
		}
		/// <summary>
		/// True when this node has more than one child, or when its direct parent in the path does.
		/// The parent is looked up in the manager's AllLInks.
		/// </summary>
		public bool IndentNextLevel
		{
			get
			{
				bool bRet = (this.ChildConnections.Count > 1);
				if (!bRet)
				{
					//If we are a child of a node that has more than 1 child we must indent
					string sParent = this.DirectParent;
					if (sParent.Length > 0)
					{
						bRet = (m_wflManager.AllLInks[sParent].ChildConnections.Count > 1);
					}
				}
				return bRet;
			}
		}
		public string DirectParent
		{
			get
			{
				//Split path to start
				string[] sKeys = PathToStartNode.Split('\\');
				// Walks the path from its end down to index 1 and returns the last segment that
				// differs from this node's key. The start segment at index 0 is never returned.
				// For node B, the path "S\A\B" gives "A", while "S\B" gives an empty string.
				for (int i = sKeys.Length - 1; i > 0; i--)
				{
					if (string.Compare(sKeys[i], ItemKey) != 0)
					{
						return sKeys[i];
					}
				}
				return "";
			}
		}

		public int OwnIndentLevel
		{
			get { return m_iOwnIndentLevel; }
			set { m_iOwnIndentLevel = value; }
		}
		/// <summary>
		/// Adds the child and its outcome together so both lists keep the same index per child.
		/// </summary>
		public void AddChildConnection(WfLinkNode wfnChild, string sOutcomeDescription)
		{
			this.ChildConnections.Add(wfnChild);
			this.ChildConnectionOutcomes.Add(sOutcomeDescription);
		}
		public TimeSpan DueTerm
		{
			get { return m_tsDueTerm; }
			set { m_tsDueTerm = value; }
		}
	}
}
