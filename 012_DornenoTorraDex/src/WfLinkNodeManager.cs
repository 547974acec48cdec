/*
 * Builds an in-memory graph of a workflow's links from a workflow definition DataSet and caches
 * one graph per workflow key in application state. GetWfNodeManagerFromWorkflow loads the
 * definition, whose setter builds sorted views over its tables. LoadWorkflowLinks then finds the
 * start link, creates nodes depth-first by following DECISION relations, and gives each node a
 * path from the start. WfLinkNode constructors call back into the Find methods, so
 * WorkflowDefintion must be set before any node is created. A link reached by several routes is
 * created once and gains one parent and child connection per route.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Xml;
using System.Web;

namespace Dorneno.TorraDex
{
	/// <summary>
	/// This class loads a workflow definition and can store all links(WfLinkNode).
	/// It has an indexer to get a particular link by itemkey
	/// </summary>
	public class WfLinkNodeManager
	{
		DataSet m_dsWorkflowDefintion;
		DataView m_dvWorkflowLinks;
		DataView m_dvActions;
		DataView m_dvDistributionAlgorithms;
		DataView m_dvHandlerRoles;
		DataView m_dvHandlers;
		DataView m_dvRelations;

		/// <summary>
		/// Keyed by link ITEM_KEY; the setter recreates it with capacity for the number of link
		/// rows.
		/// </summary>
		Dictionary<string, WfLinkNode> m_wlnAllLInks;
		string m_sStartLinkKey;

		public Dictionary<string, WfLinkNode> AllLInks
		{
			get { return m_wlnAllLInks; }
			set { m_wlnAllLInks = value; }
		}

		public DataSet WorkflowDefintion
		{
			get { return m_dsWorkflowDefintion; }
			set
			{
				try
				{
					m_dsWorkflowDefintion = value;
					if (m_dsWorkflowDefintion != null && m_dsWorkflowDefintion.Tables.Count > 0)
					{
						// Each view is sorted on the column its Find method searches, as
						// DataView.Find requires. ROLEACTIONALGO is split into three views by
						// CHILD_TYPE. When the new set is null or has no tables, the earlier views
						// and dictionary are kept.
						m_dvWorkflowLinks = new DataView(m_dsWorkflowDefintion.Tables["WORKFLOWLINKS"], "", "ITEM_KEY", DataViewRowState.CurrentRows);
						m_dvActions = new DataView(m_dsWorkflowDefintion.Tables["ROLEACTIONALGO"], "CHILD_TYPE = 'ACTION'", "PARENT_KEY", DataViewRowState.CurrentRows);
						m_dvDistributionAlgorithms = new DataView(m_dsWorkflowDefintion.Tables["ROLEACTIONALGO"], "CHILD_TYPE = 'DISTRIBUTIONALGORITHM'", "PARENT_KEY", DataViewRowState.CurrentRows);
						m_dvHandlerRoles = new DataView(m_dsWorkflowDefintion.Tables["ROLEACTIONALGO"], "CHILD_TYPE = 'USRROLE'", "PARENT_KEY", DataViewRowState.CurrentRows);
						m_dvHandlers = new DataView(m_dsWorkflowDefintion.Tables["HANDLERS"], "", "PARENT_KEY", DataViewRowState.CurrentRows);
						m_dvRelations = new DataView(m_dsWorkflowDefintion.Tables["DECISION"], "", "PARENT_KEY", DataViewRowState.CurrentRows);
						m_wlnAllLInks = new Dictionary<string, WfLinkNode>(m_dsWorkflowDefintion.Tables["WORKFLOWLINKS"].Rows.Count);
					}
				}
				catch(Exception ex)
				{
					System.Diagnostics.Trace.Write(ex);
				}
			}
		}

		public DataRow FindLinkByKey(string sLinkKey)
		{
			int i = m_dvWorkflowLinks.Find(sLinkKey);
			if (i >= 0)
			{
				return m_dvWorkflowLinks[i].Row;
			}
			return null;
		}

		/// <summary>
		/// Find yields one matching row even when several share the key, so only that row's
		/// SUBJECT1 is used.
		/// </summary>
		public string FindActionDescription(string sLinkKey)
		{
			string sDesc = "";
			int i = m_dvActions.Find(sLinkKey);
			if (i >= 0)
			{
				sDesc = DornenoGlobal.ConvertNullAndTrim(m_dvActions[i].Row["SUBJECT1"]);
			}
			return sDesc;
		}
		/// <summary>
		/// A HANDLERS row wins over a USRROLE row. With neither, the result is an empty string.
		/// </summary>
		public string FindActionHandler(string sLinkKey)
		{
			string sHandler = "";
			int i = m_dvHandlers.Find(sLinkKey);
			if (i >= 0)
			{
				sHandler = DornenoGlobal.ConvertNullAndTrim(m_dvHandlers[i]["HANDLER"]);
			}
			else
			{
				i = m_dvHandlerRoles.Find(sLinkKey);
				if (i >= 0)
				{
					sHandler = DornenoGlobal.ConvertNullAndTrim(m_dvHandlerRoles[i].Row["SUBJECT1"]);
				}
			}
			return sHandler;
		}
		public string FindActionDistributionAlrogithm(string sLinkKey)
		{
			string sAlgorithmName = "";
			int i = m_dvDistributionAlgorithms.Find(sLinkKey);
			if (i >= 0)
			{
				sAlgorithmName = DornenoGlobal.ConvertNullAndTrim(m_dvDistributionAlgorithms[i].Row["ITEM_KEY"]);
			}
			return sAlgorithmName;
		}

		/// <summary>
		/// When no row has NUM1 equal to 0, no nodes are created and StartLinkKey stays null.
		/// </summary>
		public void LoadWorkflowLinks()
		{
			if (m_dsWorkflowDefintion != null && m_dsWorkflowDefintion.Tables.Count > 0)
			{
				DataRow drStart = FindStartLink(m_dsWorkflowDefintion.Tables["WORKFLOWLINKS"]);
				if (drStart != null)
				{
					m_sStartLinkKey = DornenoGlobal.ConvertNullAndTrim(drStart["ITEM_KEY"]);
					string sLinkKey = m_sStartLinkKey;
					AddLinkToCollection(sLinkKey, "", "");
					CalculatePathsToStartNode(sLinkKey);
				}
			}
		}

		private void CalculatePathsToStartNode(string sStartLinkKey)
		{
			SetPath(m_wlnAllLInks[sStartLinkKey], "");
		}

		/// <summary>
		/// A child that already has a path is skipped, so each node keeps the first path that
		/// reaches it in child order, and cycles stop the recursion. For example, start S with
		/// child A gives A the path "S\A".
		/// </summary>
		private void SetPath(WfLinkNode wln, string sPath)
		{
			string sNewPath = "";
			if (sPath.Length == 0)
			{
				sNewPath = wln.ItemKey;
			}
			else
			{
				sNewPath += sPath + "\\" + wln.ItemKey;
			}
			wln.PathToStartNode = sNewPath;
			foreach (WfLinkNode wlnChild in wln.ChildConnections)
			{
				if (wlnChild.PathToStartNode.Length == 0)
				{
					SetPath(wlnChild, sNewPath);
				}
			}
		}

		public string StartLinkKey
		{
			get { return m_sStartLinkKey; }
		}

		private void AddRelatedLinks(string sSourceLinkKey)
		{
			AddRelatedLinks(sSourceLinkKey, sSourceLinkKey, "");
		}

		/// <summary>
		/// WORKFLOWLINK relations attach the child link to sConnectToParentKey. DECISION relations
		/// recurse into the decision's own relations while keeping that parent, so links behind a
		/// decision connect straight to the source link, labelled with the outcome parsed from the
		/// relation's MEMO. Other child types are ignored.
		/// </summary>
		private void AddRelatedLinks(string sSourceLinkKey, string sConnectToParentKey, string sOutcome)
		{
			DataRowView[] drvRelations = m_dvRelations.FindRows(sSourceLinkKey);
			foreach (DataRowView drv in drvRelations)
			{
				string sType = DornenoGlobal.ConvertNullAndTrim(drv.Row["CHILD_TYPE"]);
				switch (sType)
				{
					case "WORKFLOWLINK":
						DataRow dr = FindLinkByKey(DornenoGlobal.ConvertNullAndTrim(drv.Row["CHILD_KEY"]));
						AddLinkToCollection(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), sConnectToParentKey, sOutcome);
						break;
					case "DECISION":
						AddRelatedLinks(DornenoGlobal.ConvertNullAndTrim(drv.Row["CHILD_KEY"]), sConnectToParentKey, ParseOutcome(sSourceLinkKey, DornenoGlobal.ConvertNullAndTrim(drv.Row["MEMO"])));
						break;
				}

			}
		}

		/// <summary>
		/// Manual decision links read actionResult/is, and all others read friendly. Invalid or
		/// empty XML, a missing node, or a source key not in AllLInks yields an empty string.
		/// </summary>
		private string ParseOutcome(string sSourceLinkKey, string sXmlDecision)
		{
			try
			{
				XmlDocument xmlDecision = new XmlDocument();
				xmlDecision.LoadXml(sXmlDecision);
				string sXpath = "";
				if (AllLInks[sSourceLinkKey].ManualDecision)
				{
					//Yes, No or Cancel of confirmationdialog
					sXpath = "//decision/actionResult/is";
				}
				else
				{
					sXpath = "//decision/friendly";
				}
				string sDescription = "";
				XmlNode xnDescription = xmlDecision.SelectSingleNode(sXpath);
				if (xnDescription != null)
				{
					sDescription = xnDescription.InnerText;
				}
				// For example, "Yes||Approved" becomes "Yes Approved".
				return sDescription.Replace("||", " ");
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

			return string.Empty;
		}

		/// <summary>
		/// The new node enters the dictionary before AddRelatedLinks runs, so a relation leading
		/// back to it finds the existing node instead of recursing endlessly. The parent key must
		/// already be in the dictionary, and the parent gets its child connection only after the
		/// new node's whole subtree is built. The start link comes with an empty parent key and
		/// gets no parent.
		/// </summary>
		private void AddLinkToCollection(string sLinkKey, string sConnectToParentKey, string sOutcome)
		{
			WfLinkNode wflNode;
			if (m_wlnAllLInks.ContainsKey(sLinkKey))
			{
				wflNode = m_wlnAllLInks[sLinkKey];
				if (sConnectToParentKey.Length > 0)
				{
					wflNode.ParentConnections.Add(m_wlnAllLInks[sConnectToParentKey]);
				}
			}
			else
			{
				wflNode = new WfLinkNode(this, sLinkKey);
				if (sConnectToParentKey.Length > 0)
				{
					wflNode.ParentConnections.Add(m_wlnAllLInks[sConnectToParentKey]);
				}
				m_wlnAllLInks.Add(wflNode.ItemKey, wflNode);
				AddRelatedLinks(wflNode.ItemKey);
			}
			if (sConnectToParentKey.Length > 0)
			{
				m_wlnAllLInks[sConnectToParentKey].AddChildConnection(wflNode, sOutcome);
			}
		}
		/// <summary>
		/// Returns the first row whose NUM1 converts to 0, or null for a null or unmatched table.
		/// </summary>
		private DataRow FindStartLink(DataTable dtLinks)
		{
			if (dtLinks != null)
			{
				for (int i = 0; i < dtLinks.Rows.Count; i++)
				{
					if (DornenoGlobal.ConvertNullToInt32(dtLinks.Rows[i]["NUM1"]) == 0)
					{
						return dtLinks.Rows[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the itemreference of the main item of this instance. 
		/// </summary>
		/// <returns></returns>
		public string GetItemReference(string sWfInstanceKey)
		{
			// Caches the reference per main item key in application state. An empty result is
			// stored but computed again on the next call.
			string sItemRef = string.Empty;
			GaltaNiaWFInstance wfInstance = new GaltaNiaWFInstance(sWfInstanceKey, Common.DornenoApp);
			if (wfInstance.MainItemKey.Length > 0)
			{
				string sAppParamKey = "WFITEMREF_" + wfInstance.MainItemKey;
				sItemRef = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Application[sAppParamKey]);
				if (sItemRef.Length == 0 && wfInstance.MainItem != null)
				{
					//Lets get the itemreferene
					sItemRef = wfInstance.MainItem.GetActItemReference();
					HttpContext.Current.Application[sAppParamKey] = sItemRef;
				}
				
			}
			return sItemRef;
		}

		public static WfLinkNodeManager GetWfNodeManagerFromWorkflow(string sWorkflowKey)
		{
			// A manager built once is reused by later calls for the same workflow key for as long
			// as that application entry remains.
			WfLinkNodeManager lnmRet;
			string sAppParamKey = "WFLINKMGR_" + sWorkflowKey;
			if (HttpContext.Current.Application[sAppParamKey] != null)
			{
				lnmRet = (WfLinkNodeManager)HttpContext.Current.Application[sAppParamKey];
			}
			else
			{
				lnmRet = new WfLinkNodeManager();
				IDornenoWorkflowDesigner idwf = DornenoObjectManager.InstantiatePluggableObject(typeof(IDornenoWorkflowDesigner)) as IDornenoWorkflowDesigner;
				idwf.Application = Common.DornenoApp;
				idwf.ItemKey = sWorkflowKey;
				lnmRet.WorkflowDefintion = idwf.Load();
				lnmRet.LoadWorkflowLinks();
				HttpContext.Current.Application[sAppParamKey] = lnmRet;
			}
			return lnmRet;
		}

	}
}
