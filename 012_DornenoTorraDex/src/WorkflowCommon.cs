/*
 * Builds and caches the history of a workflow instance as an array of instantiated link nodes, and
 * supplies a tree node that wraps its text in a styled div. Each WfLinkHistory constructor sets
 * the instance key, the workflow key and the node manager, then calls LoadHistory. LoadHistory
 * reads the instance's link items and matches each one to its node definition. It stores the array
 * in application state under the instance key, with the instance timestamp, and reuses it until
 * that timestamp changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Dorneno.DornenoApp.App;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Dorneno.TorraDex.EditFormControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Linq;

using System.Resources;

using System.Diagnostics;
using System.Web;

namespace Dorneno.TorraDex {
	public class WfLinkHistory {
		private bool m_bIsUnlinked;
		private Dorneno.DornenoApp.App m_App;
		private string m_sWfInstanceKey = String.Empty;
		private string m_sWorkflowKey = String.Empty;

		private WfLinkNodeManager m_Wnm;
		private InstantiatedWfLinkNode[] m_wlnHistory;
		private IGaltaNiaWFInstance m_wfInstance;
		private string m_sActItemReference;


		/// <summary>
		/// Uses the given node manager and workflow key as they are; m_Wnm must be set before
		/// LoadHistory runs.
		/// </summary>
		public WfLinkHistory(Dorneno.DornenoApp.App app, string sWfInstance, WfLinkNodeManager wnm, string sWorkflowKey) {
			m_App = app;
			m_Wnm = wnm;
			m_sWfInstanceKey = sWfInstance;
			m_sWorkflowKey = sWorkflowKey;
			LoadHistory();
		}

		/// <summary>
		/// Derives the workflow key from the instance key, then the node manager from that key,
		/// before loading.
		/// </summary>
		public WfLinkHistory(Dorneno.DornenoApp.App app, string sWfInstance) {
			m_sWfInstanceKey = sWfInstance;
			m_App = app;
			m_sWorkflowKey = Common.DornenoApp.WorkFlow.GetWorkflowOriginal(sWfInstance, true);
			m_Wnm = WfLinkNodeManager.GetWfNodeManagerFromWorkflow(m_sWorkflowKey);

			LoadHistory();
		}

		/// <summary>
		/// If the user may not view the instance or it does not exist, m_wlnHistory stays null. Any
		/// exception is traced and swallowed.
		/// </summary>
		private void LoadHistory() {
			try {

				m_bIsUnlinked = Common.DornenoApp.WorkFlow.IsUnlinkedWorkflowInstance(m_sWfInstanceKey);
				string sKeyName = m_sWfInstanceKey + "_HISTORY";
				string sTimestampKeyName = m_sWfInstanceKey + "_TIMESTAMP";
				string sTimestamp = String.Empty;
				if (WorkflowInstance.Rights.MayView && WorkflowInstance.Exists) {
					sTimestamp = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Application[sTimestampKeyName]);
					// Rebuilds when nothing is cached or the stored timestamp differs from the
					// current one. For example, a stored "A" against a current "B" forces a
					// reload.
					if (HttpContext.Current.Application[sKeyName] == null || String.Compare(sTimestamp, WorkflowInstance.Timestamp) != 0) {
						// The link items are requested ordered by DATE1, then by SEQUENCE.
						WorkflowInstance.OrderBy = "I.DATE1, R.SEQUENCE";
						WorkflowInstance.AllFields = true;
						// For unlinked instances the item query uses
						// ItemIncludeDeletedRecords.Both.
						if (IsUnlinked) {
							WorkflowInstance.SetItemFromParent("WORKFLOWLINKINSTANCE", "WFINSTANCELINK", GaltaNia.GaltaNia.ItemIncludeDeletedRecords.Both);
						} else {
							WorkflowInstance.SetItemFromParent("WORKFLOWLINKINSTANCE", "WFINSTANCELINK");
						}

						DataSet dsWorkflowInstance = WorkflowInstance.ItemDataSet;
						if (dsWorkflowInstance != null && dsWorkflowInstance.Tables.Count > 0) {
							DataTable dtBase = dsWorkflowInstance.Tables[0];
							List<InstantiatedWfLinkNode> wlnHistory = new List<InstantiatedWfLinkNode>();
							for (int i = 0; i < dtBase.Rows.Count; i++) {

								InstantiatedWfLinkNode wlnIns = new InstantiatedWfLinkNode();
								wlnIns.ItemKey = DornenoGlobal.ConvertNullAndTrim(dtBase.Rows[i]["ITEM_KEY"]);
								wlnIns.ItemDataRow = dtBase.Rows[i];

								string sParentKey = DornenoGlobal.ConvertNullAndTrim(dtBase.Rows[i]["IT_PARENT_KEY"]);
								// Rows with an empty parent key, or one the node manager does not
								// know, are traced and skipped, so the array can be shorter than
								// the table.
								if (sParentKey.Length > 0 && m_Wnm.AllLInks.ContainsKey(sParentKey)) {
									WfLinkNode wnDef = m_Wnm.AllLInks[sParentKey];
									wlnIns.NodeDefinition = wnDef;
									string sProcessed = DornenoGlobal.ConvertNullAndTrim(dtBase.Rows[i]["PROCESSED"]);
									if (sProcessed.Length == 0) {
										// Items without a PROCESSED value are marked as not processed ('N').
										sProcessed = "N";
										// The default is written back to the row, and
										// AcceptChanges keeps the row from being left marked as
										// modified.
										wlnIns.ItemDataRow["PROCESSED"] = sProcessed;
										wlnIns.ItemDataRow.AcceptChanges();
									}

									DornenoApp.WorkFlow.LinkType ltType = wnDef.LinkType;
									// Start and deadline nodes always count as handled. Other
									// nodes count as handled when PROCESSED is not "N"
									// (case-insensitive) or MARK equals "Afgehandeld".
									if (ltType == DornenoApp.WorkFlow.LinkType.Start || ltType == DornenoApp.WorkFlow.LinkType.Deadline) {
										wlnIns.Handled = true;
									} else {
										wlnIns.Handled = (String.Compare(sProcessed, "N", true) != 0 || String.Compare(DornenoGlobal.ConvertNullAndTrim(dtBase.Rows[i]["MARK"]), "Afgehandeld", true) == 0);
									}
									wlnHistory.Add(wlnIns);
								} else {
									Trace.WriteLine("Parent key (" + sParentKey + ") is not found in the AllLinks dictionary ");
								}
							}

							m_wlnHistory = wlnHistory.ToArray();
						}

						// This runs even when no dataset came back, so null can be cached. The
						// same array object is handed to every later request that hits the cache.
						HttpContext.Current.Application[sKeyName] = m_wlnHistory;
						HttpContext.Current.Application[sTimestampKeyName] = WorkflowInstance.Timestamp;
					} else {
						m_wlnHistory = (InstantiatedWfLinkNode[])HttpContext.Current.Application[sKeyName];
					}
				}
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
		}

		public class InstantiatedWfLinkNode {
			public string LinkInstanceKey;
			public string ItemKey;
			public DataRow ItemDataRow;
			public WfLinkNode NodeDefinition;
			public bool Handled;
		}


		/// <summary>
		/// Returns null when the instance key is empty.
		/// </summary>
		public IGaltaNiaWFInstance WorkflowInstance {
			get {
				//This is an expensive construction and is not required for quick retrieval of history
				//Instantiate when first required only
				if (m_wfInstance==null && !String.IsNullOrEmpty(m_sWfInstanceKey))
					m_wfInstance = new GaltaNiaWFInstance(m_sWfInstanceKey, m_App);
				return m_wfInstance;
			}
		}

		public string ActItemReference {
			get {
				if (String.IsNullOrEmpty(m_sActItemReference) && WorkflowInstance != null) {
					m_sActItemReference = WorkflowInstance.MainItem.GetActItemReference();
				}
				return m_sActItemReference;
			}
		}

		/// <summary>
		/// Leaves dt unchanged for DBNull, and also when the cast fails, because the exception is
		/// caught.
		/// </summary>
		private void SetDate(ref DateTime dt, object dtFromDb) {
			try {
				if (dtFromDb != System.DBNull.Value) {
					dt = (DateTime)dtFromDb;
				}
			} catch {
			}
		}

		public InstantiatedWfLinkNode[] History {
			get {
				return m_wlnHistory;
			}
		}

		public string WorkflowInstanceKey {
			get {
				return m_sWfInstanceKey;
			}
			// Changing the key does not reload History.
			set {
				m_sWfInstanceKey = value;
			}
		}


		public string WorkflowKey {
			get {
				return m_sWorkflowKey;
			}
			set {
				m_sWorkflowKey = value;
			}
		}

		public bool IsUnlinked {
			get {
				return m_bIsUnlinked;
			}
		}
	}

	/// <summary>
	/// This class derived from TreeNode to allow specified CSS class to be rendered,
	/// since TreeView does not support 'CssClass' attribute
	/// </summary>
	public class CSSTreeNode : TreeNode {
		private string _cssClass;

		public CSSTreeNode() : base() { }
		public CSSTreeNode(TreeView owner, bool isRoot) : base(owner, isRoot) { }

		public string CssClass {
			get {
				return _cssClass;
			}
			set {
				_cssClass = value;
			}
		}
		/// <summary>
		/// The div opened here is closed in RenderPostText, so both overrides must stay paired.
		/// </summary>
		protected override void RenderPreText(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderPreText(writer);
		}
		protected override void RenderPostText(HtmlTextWriter writer) {
			writer.RenderEndTag();
			base.RenderPostText(writer);
		}
	}
}
