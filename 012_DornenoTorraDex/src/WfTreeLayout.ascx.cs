using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using WorkFlow = Dorneno.DornenoApp.WorkFlow;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex
{
	/// <summary>
	///		Displays the progress of a workflow instance as a tree.
	/// </summary>
	public class WfTreeLayout : System.Web.UI.UserControl
	{
		#region Protected members
		protected System.Web.UI.WebControls.TreeView tvWorkflowProgress;
		protected System.Web.UI.WebControls.Label lblNoWorkflowHistory;
		#endregion

		#region Private members
		private string m_sWfInstanceKey = string.Empty;
		private string m_sWfLinkInstanceKey = string.Empty;
		private static ArrayList m_alSubWfLnm = ArrayList.Synchronized( new ArrayList() );
		private static ArrayList m_alSubWfLh = ArrayList.Synchronized( new ArrayList() );
		private WfLinkHistory m_wlh;
		private WfLinkNodeManager m_wnm;
		#endregion

		protected void Page_Load( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Fills all the tree nodes
		/// </summary>
		private void LoadWorkflowData()
		{
			string sXmlDefinition = Common.DornenoApp.WorkFlow.GetWorkflowOriginal( m_sWfInstanceKey, true );
			if ( sXmlDefinition.Length > 0 )
			{
				tvWorkflowProgress.Visible = true;
				lblNoWorkflowHistory.Visible = false;

				m_wnm = WfLinkNodeManager.GetWfNodeManagerFromWorkflow( sXmlDefinition ) ;
				m_wlh = new WfLinkHistory( Common.DornenoApp, m_sWfInstanceKey, m_wnm, sXmlDefinition );

				// Add the root node and add it to the tree
				CSSTreeNode tnRoot = GetRootNode( sXmlDefinition );
				ShowWorkflowHistory( m_wlh, tnRoot );
				tvWorkflowProgress.Nodes.Add( tnRoot );
			}
			else
			{
				tvWorkflowProgress.Visible = false;
				lblNoWorkflowHistory.Visible = true;
				lblNoWorkflowHistory.Text = Common.DornenoApp.LoadString( "WFNOHISTORY" );
			}
		}

		#region Public properties
		public WfLinkHistory History
		{
			get{ return m_wlh; }
		}

		public WfLinkNodeManager NodeManager
		{
			get{ return m_wnm; }
		}
		#endregion

		/// <summary>
		/// Returns a treenode populated with root workflow data.
		/// </summary>
		private CSSTreeNode GetRootNode( string sWorkflowKey )
		{
			CSSTreeNode WorkflowRootNode;

			// Grab the Workflow Name (might be null if something went wrong)
			string sWorkflowName = Common.DornenoApp.Item.QueryField( "SUBJECT1",  sWorkflowKey );
			
			WorkflowRootNode = new CSSTreeNode();
			WorkflowRootNode.Value = sWorkflowKey ;
			WorkflowRootNode.Text = Sanitizer.GetSafeHtmlFragment( sWorkflowName );
			WorkflowRootNode.ImageUrl = "images/workflow/workflow.gif";
			WorkflowRootNode.CssClass = "workflowlinkdefault";
			WorkflowRootNode.Expanded = true;
			WorkflowRootNode.NavigateUrl = String.Format( "javascript:ShowDetails({0});", DornenoGlobal.JSEncodeQuoted( "wfdetails.aspx?W=" + m_sWfInstanceKey ) );

			return WorkflowRootNode;
		}
		/// <summary>
		/// Fills the workflow history tree with instantiated nodes.
		/// All Decision Links that need a manula decision are also presented.
		/// Checklist Links are presented if they already have a decision
		/// </summary>
		private void ShowWorkflowHistory( WfLinkHistory wlh, TreeNode tnRoot, bool bSubWorkflow )
		{
			if (wlh != null && wlh.History != null)
			{
				for( int i = 0; i < wlh.History.Length; ++i )
				{
					try
					{	
						if (wlh.History[i].NodeDefinition != null)
						{
							// Check if this is a sub workflow
							if (bSubWorkflow == false
								|| (wlh.History[i].NodeDefinition.LinkType != WorkFlow.LinkType.DayLink
								&& wlh.History[i].NodeDefinition.LinkType != WorkFlow.LinkType.SubWfLink))
							{
								// Automatic action links are hidden. Non-action links, manual
								// decisions, sub workflow decisions and checklists are shown.
								if( wlh.History[i].NodeDefinition.LinkType != WorkFlow.LinkType.ActionLink
									|| wlh.History[i].NodeDefinition.ManualDecision
									|| wlh.History[i].NodeDefinition.LinkDecisionType == LinkDecisionType.ldtSubWfLink
									|| wlh.History[i].NodeDefinition.LinkDecisionType == LinkDecisionType.ldtChecklist )
								{
									CSSTreeNode tnLink = GetCSSTreeNodeFromHandledWorkflowLinkInstance( wlh.History[i] );
								
									if( tnLink != null )
										tnRoot.ChildNodes.Add( tnLink );
								}
							}
						}
					}
					catch(Exception ex)
					{
						// A failing history entry is skipped and written to the trace, so one bad
						// link does not stop the rest of the tree from rendering.
						Trace.Write( ex.ToString() );
					}
				}
			}
		}


		private void ShowWorkflowHistory( WfLinkHistory wlh, TreeNode tnRoot )
		{
			ShowWorkflowHistory( wlh, tnRoot, false );
		}

		/// <summary>
		/// Creates a CSSTreeNode object from a WfHandledLink object.
		/// </summary>
		private CSSTreeNode GetCSSTreeNodeFromHandledWorkflowLinkInstance(WfLinkHistory.InstantiatedWfLinkNode hwlWfLinkNode)
		{
			// Entries without an item key, a definition or a data row produce no node, and the
			// caller then skips them.
			if (String.IsNullOrEmpty(hwlWfLinkNode.ItemKey) || hwlWfLinkNode.NodeDefinition == null || hwlWfLinkNode.ItemDataRow == null)
			{
				return null;
			}

			string sHandler = "";
			CSSTreeNode tnNode = new CSSTreeNode();
			tnNode.Value = hwlWfLinkNode.ItemKey + "|" + hwlWfLinkNode.NodeDefinition.ItemKey;
			tnNode.ImageUrl = GetImageFromLink(hwlWfLinkNode);
			if( ! hwlWfLinkNode.Handled )
			{
				// Get the handler from the link instance.
				sHandler = DornenoGlobal.ConvertNullAndTrim( hwlWfLinkNode.ItemDataRow["TEXT3"] );
				if( sHandler.Length == 0 )
					sHandler = hwlWfLinkNode.NodeDefinition.Handler;

				if(hwlWfLinkNode.NodeDefinition.LinkType != WorkFlow.LinkType.DayLink
					&& hwlWfLinkNode.NodeDefinition.LinkType != WorkFlow.LinkType.SubWfLink )
				{
					// Unlinked histories cannot look up later steps, so their pending nodes are
					// not expandable.
					tnNode.PopulateOnDemand = !m_wlh.IsUnlinked;
				}
			}
			else
			{
				sHandler = DornenoGlobal.ConvertNullAndTrim( hwlWfLinkNode.ItemDataRow["TEXT3"] );
				string sActionTaken = DornenoGlobal.ConvertNullAndTrim( hwlWfLinkNode.ItemDataRow["TEXT5"] );
				if(sActionTaken.Length > 0 && 
					(hwlWfLinkNode.NodeDefinition.LinkType == WorkFlow.LinkType.ActionLink && hwlWfLinkNode.NodeDefinition.ManualDecision ) )
				{
					tnNode.ToolTip = Common.DornenoApp.LoadString( "OUTCOME" ) + ": " + sActionTaken ;
				}

				// If this is a sub workflow decision then allow user to click to show more
				if( hwlWfLinkNode.NodeDefinition.LinkDecisionType == LinkDecisionType.ldtSubWfLink )
				{
					tnNode.PopulateOnDemand = true;
				}
			}

			if( sHandler.Length > 0 )
			{
				// The description and the handler are sanitized, as the node text is rendered as
				// markup.
				tnNode.Text = Sanitizer.GetSafeHtmlFragment( hwlWfLinkNode.NodeDefinition.Description ) + " - [" + Sanitizer.GetSafeHtmlFragment( sHandler ) + "]" ;
			}
			else
			{
				tnNode.Text = Sanitizer.GetSafeHtmlFragment( hwlWfLinkNode.NodeDefinition.Description );
			}
			tnNode.CssClass = GetStyleFromInstantiatedWfLink( ref hwlWfLinkNode );
			tnNode.NavigateUrl = "javascript:ShowDetails(" + DornenoGlobal.JSEncodeQuoted( "wfdetails.aspx?I=" + DornenoGlobal.ConvertNullAndTrim( hwlWfLinkNode.ItemDataRow["ITEM_KEY"] ) ) + ");";

			return tnNode;
		}

		/// <summary>
		/// Determines the appropriate image to use for a workflow link.
		/// '''hwln''' is link that has already been initialised.
		/// </summary>
		private string GetImageFromLink(WfLinkHistory.InstantiatedWfLinkNode iwn)
		{
			return GetImageFromLink(iwn.NodeDefinition, iwn.ItemDataRow);
		}
		/// <summary>
		/// Determines the appropriate image to use for a workflow link.
		/// </summary>
		private string GetImageFromLink(WfLinkNode wln)
		{
			return GetImageFromLink(wln, null);
		}

		private string GetImageFromLink(WfLinkNode wln, DataRow drItemDataRow)
		{
			string sImgName = "";
			switch (wln.LinkType)
			{
				case WorkFlow.LinkType.ActionLink:
					{
						if( wln.LinkDecisionType == LinkDecisionType.ldtChecklist )
						{
							sImgName = "checklist";
						}
						else if( wln.LinkDecisionType == LinkDecisionType.ldtSubWfLink )
						{
							sImgName = "subworkflow_decision";
						}
						else if( wln.LinkDecisionType == LinkDecisionType.ldtHandler )
						{
							sImgName = "decision";
						}
						else
						{
							sImgName = "decision-automatic";
						}
						break;

					}
				case WorkFlow.LinkType.HandlerLink:
					{
						// Check if the image should be the role or group or just one user.
						if (wln.DistributionAlgorithm.Length > 0)
							sImgName = "handler-role";
						else
							sImgName = "handler-single";

						break;
					}
				default:
					{
						sImgName = wln.LinkType.ToString();
						break;
					}
			}

			return "images/workflow/" + sImgName + "16x16.png" ;
		}
		/// <summary>
		/// Returns the style based on the state of a WfHandledLink.
		/// </summary>
		private static string GetStyleFromInstantiatedWfLink( ref WfLinkHistory.InstantiatedWfLinkNode hwlWfLinkNode )
		{
			// A nice default
			string sStyle = "workflowlinkdefault";

			// Figure out if this this link can have an action date or not
			if( WorkFlow.AppWorkFlow.LinkTypeCanHaveActionHandler( hwlWfLinkNode.NodeDefinition.LinkType ) )
			{
				DateTime dtBegin = DornenoGlobal.ConvertNullToDate( hwlWfLinkNode.ItemDataRow[ "DATE1" ] );
				DateTime dtDue = DornenoGlobal.ConvertNullToDate( hwlWfLinkNode.ItemDataRow[ "DATE3" ] );
				DateTime dtHandled = DornenoGlobal.ConvertNullToDate( hwlWfLinkNode.ItemDataRow[ "DATE2" ] );

				// Statement reads:
				// If it wasn't handled and dtDue is less than today, then set to workflowlinkactivetoolate.
				// ...otherwise
				// If it wasn't handled and dtDue is greater than today  then set to workflowlinkactive

				if( dtHandled == DateTime.MinValue && DateTime.Compare( dtDue, DateTime.Now ) < 0  )
				{			
					sStyle = "workflowlinkactivetoolate";
				}
				else if( dtHandled == DateTime.MinValue  && DateTime.Compare( dtDue, DateTime.Now ) > 0 )
				{			
					sStyle = "workflowlinkactive";
				}
				else if( dtHandled != DateTime.MinValue  && DateTime.Compare( dtDue, dtHandled ) < 0 )
				{			
					sStyle = "workflowlinktoolate";
				}
				else
					sStyle = "workflowlinkontime";
			}

			return sStyle;
		}

		/// <summary>
		/// Creates a CSSTreeNode object from a WfLinkNode object.
		/// </summary>
		private CSSTreeNode GetCSSTreeNodeFromLink( WfLinkNode wfn )
		{
			CSSTreeNode tnNode = new CSSTreeNode();
			// A new UID keeps node values unique when the same definition link appears in several
			// branches.
			tnNode.Value = DornenoGlobal.DornenoGetUID() + "|" + wfn.ItemKey;
			tnNode.ImageUrl = GetImageFromLink( wfn );
			SetTextForNode( tnNode, wfn );
			tnNode.CssClass = "workflowlinkfuture";
			// A future link can be expanded only if it has successors to list.
			tnNode.PopulateOnDemand = ( wfn.ChildConnections.Count > 0 );
			tnNode.NavigateUrl = "javascript:ShowDetails(" + DornenoGlobal.JSEncodeQuoted( "wfdetails.aspx?L=" + wfn.ItemKey ) + ");";

			return tnNode;
		}

		public void SetTextForNode( CSSTreeNode tn, WfLinkNode wfn )
		{
			switch( wfn.LinkType )
			{
				case WorkFlow.LinkType.HandlerLink:
				case WorkFlow.LinkType.ActionLink:
				{
					string sHandler = wfn.Handler;
					if( sHandler.Length > 0 )
					{
						tn.Text = Sanitizer.GetSafeHtmlFragment(wfn.Description) + " - [" + Sanitizer.GetSafeHtmlFragment(sHandler) + "]" ;
					}
					else
					{
						tn.Text = Sanitizer.GetSafeHtmlFragment(wfn.Description);
					}
				}
					break;
				default:
					tn.Text = Sanitizer.GetSafeHtmlFragment(wfn.Description);
					break;
			}
		}

		#region public properties
		public string WorkflowInstanceKey
		{
			get{ return m_sWfInstanceKey; }
			set
			{
				m_sWfInstanceKey = value;
				// Setting the key loads the tree immediately, so the nodes are added each time the
				// key is set.
				LoadWorkflowData();
			}
		}

		public string WorkflowInstanceName
		{
			get
			{
				try
				{
					// Any failure while loading the instance returns an empty name instead of
					// throwing.
					GaltaNiaWFInstance itemWfInstance = new GaltaNiaWFInstance( m_sWfInstanceKey, Common.DornenoApp );
					return DornenoGlobal.ConvertNullAndTrim( itemWfInstance.ItemDataRow["SUBJECT1"] );
				}
				catch{}

				return string.Empty;
			}
		}

		public string WorkflowLinkInstanceKey
		{
			get{ return m_sWfLinkInstanceKey; }
			set{ m_sWfLinkInstanceKey = value; }
		}
		#endregion		


		#region Populate on demand
		/// <summary>
		/// Triggered when the node has to be populated. EX: Only if the user clicks on the pluss node does this get called...
		/// </summary>
		protected void tvWorkflowProgress_TreeNodePopulate( object sender, TreeNodeEventArgs e )
		{
			// Only load nodes once
			if( e.Node.PopulateOnDemand && e.Node.ChildNodes.Count == 0 )
			{
				// Node values have the form "instanceKey|linkKey". Future nodes built by
				// GetCSSTreeNodeFromLink put a fresh UID in the first part, so only the second
				// part names a definition link.
				string sValue = e.Node.Value;
				bool bLinkHandled = false;
				bool bFoundSubWorkflow = false;
				if( sValue.IndexOf( '|' ) >= 0 )
				{
					string sLink = sValue.Split( '|' )[ 1 ];
					if( sLink.Length > 0 )
					{
						// It may be that this link belongs to a sub workflow. Look in which WF this 
						// link belongs to
						m_wnm = GetWfLinkNodeManagerForLink( sLink );

						if( m_wnm != null )
						{
							if( m_wnm.AllLInks.ContainsKey( sLink ) )
							{
								//Is it a sub workflow decision
								if( m_wnm.AllLInks[sLink].LinkDecisionType == LinkDecisionType.ldtSubWfLink )
								{
									// Load the sub workflow WfLinkNodeManager for this Sub Workflow
									string sWfKey = string.Empty;
									WfLinkNodeManager SubWfLnm = LoadSubWorkflowLinkNodeManager( sLink, out sWfKey );
						
									if( SubWfLnm != null )
									{
										string sLinkInstanceKey = sValue.Split( '|' )[ 0 ];
										bLinkHandled = IsLinkHandled( sLinkInstanceKey );
										//Try to Find WfLink instance between WfLink and WfProcessInstance.  If WfLink instance is found then get the instance
										GaltaNiaDecisionLinkInstance itemWfl = new GaltaNiaDecisionLinkInstance( sLinkInstanceKey, Common.DornenoApp );
										string[] sSubWfKeys = itemWfl.GetRelItemKeys( "WORKFLOWINSTANCE", "SUBWORKFLOWINSTANCE", true );

										if( sSubWfKeys != null && sSubWfKeys.Length > 0 )
										{
											bFoundSubWorkflow = true;
											WfLinkHistory SubWfLh = new WfLinkHistory( Common.DornenoApp, sSubWfKeys[ 0 ], SubWfLnm, sWfKey );
											ShowWorkflowHistory( SubWfLh, e.Node, true );
											m_alSubWfLh.Add( SubWfLh );
										}
										else
										{
											// With no sub workflow instance yet, only the first
											// link of the sub workflow definition is shown as a
											// preview. Its first child is shown unless it has no
											// children or that child is a sub workflow link, in
											// which case nothing is added.
											foreach( KeyValuePair<string, WfLinkNode> kvp in SubWfLnm.AllLInks )
											{
												if( kvp.Value.ChildConnections.Count == 0
													|| kvp.Value.ChildConnections[0].LinkType == WorkFlow.LinkType.SubWfLink )
												{
													break;
												}

												// Child index 0 means the outcome tooltip comes from
												// the first outcome of that link.
												e.Node.ChildNodes.Add( CreateNode( kvp.Value, 0 ) );	
												break;
											}		
										}

										m_alSubWfLnm.Add( SubWfLnm );
									}
								}
			
								// Verify that the sub workflow has been handled before moving the the
								// regular workflow link
								if( bFoundSubWorkflow == false || bLinkHandled == false )
								{
									// The first pass adds ordinary child links and the second adds
									// sub workflow links, so sub workflow branches always appear
									// after the others under the node.
									for( int i = 0; i < m_wnm.AllLInks[sLink].ChildConnections.Count; ++i )
									{
										if (this.m_wnm.AllLInks[sLink].ChildConnections[i].LinkType != WorkFlow.LinkType.SubWfLink)
										{
											e.Node.ChildNodes.Add( CreateNode( m_wnm.AllLInks[sLink], i ) );									
										}
									}

									for( int i = 0; i < m_wnm.AllLInks[sLink].ChildConnections.Count; ++i )
									{
										if (this.m_wnm.AllLInks[sLink].ChildConnections[i].LinkType == WorkFlow.LinkType.SubWfLink)
										{
											e.Node.ChildNodes.Add( CreateNode( m_wnm.AllLInks[sLink], i ) );									
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private CSSTreeNode CreateNode( WfLinkNode wfn, int iChildIndex )
		{
			CSSTreeNode tnNode = GetCSSTreeNodeFromLink( wfn.ChildConnections[ iChildIndex ] );
			string sOutcome = wfn.ChildConnectionOutcomes[ iChildIndex ];
			if( !String.IsNullOrEmpty( sOutcome ) )
			{
				tnNode.ToolTip = Common.DornenoApp.LoadString( "OUTCOME" ) + ": " + sOutcome;
			}

			return tnNode;
		}

		/// <summary>
		/// Returns the WfLinkNodeManager of the sub workflow referenced by a link instance.
		/// Needed to be able to use the WfNodeManger to list the Links in the Sub workflow.
		/// </summary>
		private WfLinkNodeManager LoadSubWorkflowLinkNodeManager( string sWfLinkInstanceKey, out string sWorkflowKey  )
		{
			WfLinkNodeManager wnm = null;
			sWorkflowKey = string.Empty;

			if( sWfLinkInstanceKey.Length > 0 )
			{
				// Load the link instance and get the key of the referenced sub workflow.
				GaltaNiaDecisionLinkInstance itemWfl = new GaltaNiaDecisionLinkInstance( sWfLinkInstanceKey, Common.DornenoApp ); 
				// If the link instance references no sub workflow, the key stays empty and the
				// manager is built from an empty key.
				itemWfl.GetSubWorkflowKey( out sWorkflowKey );

				// Load the sub workflow definition.
				wnm = WfLinkNodeManager.GetWfNodeManagerFromWorkflow( sWorkflowKey );
			}
			return wnm;
		}

		private WfLinkNodeManager GetWfLinkNodeManagerForLink( string sWfLinkKey )
		{
			// The main workflow manager is tried first, then every sub workflow manager collected
			// so far in the shared static list. The method returns null if none of them has the
			// key.
			WfLinkNodeManager wnm = m_wnm;
				
			if( !m_wnm.AllLInks.ContainsKey( sWfLinkKey ) )
			{
				lock( m_alSubWfLnm.SyncRoot )
				{
					foreach( object o in m_alSubWfLnm )
					{
						wnm = o as WfLinkNodeManager;
						if( wnm.AllLInks.ContainsKey( sWfLinkKey ) )
							break;

						wnm = null;
					}
				}
			}

			return wnm;
		}

		private bool IsLinkHandled( string sLink )
		{
			bool bHandled = false;

			bHandled = IsLinkHandled( sLink, m_wlh );
		
			// When the link is not found in the main history, each collected sub workflow history
			// is checked in turn, up to the first that has it handled, and m_wlh is left pointing
			// at the last history checked.
			if( bHandled == false )
			{
				lock( m_alSubWfLh.SyncRoot )
				{
					foreach( object o in m_alSubWfLh )
					{
						m_wlh = o as WfLinkHistory;
						bHandled = IsLinkHandled( sLink, m_wlh );
						if( bHandled )
							break;
					}
				}
			}

			return bHandled;
		}

		private bool IsLinkHandled( string sLink, WfLinkHistory wflh )
		{
			bool bHandled = false;
			// The first history entry whose item key matches decides the result. If none matches,
			// the link counts as not handled.
			for( int i = 0; i < wflh.History.Length; ++i )
			{
				if( string.Compare( sLink, wflh.History[i].ItemKey ) == 0 )
				{
					bHandled = wflh.History[i].Handled;
					break;
				}
			}

			return bHandled;
		}

		#endregion
	}
}
