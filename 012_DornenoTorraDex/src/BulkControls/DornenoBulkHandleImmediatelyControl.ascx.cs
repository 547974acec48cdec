/*
 * Lets a user handle a workflow at once, with an outcome drop-down shown when the workflow's
 * result link has a decision table. On every request, Page_Load first runs LoadWorkflowDetails.
 * That step resolves the report's latest workflow, clears deleted markers on checklist items in
 * the database, rebuilds the outcome list and restores the posted choice. LoadResources then runs
 * and picks the button tooltip by whether the outcome table was made visible. ReportKey must be
 * set before Page_Load. Exceptions in these steps are traced, not thrown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.DornenoRpt;

namespace Dorneno.TorraDex.BulkControls
{
	public partial class DornenoBulkHandleImmediatelyControl : System.Web.UI.UserControl
	{
		private string m_sReportKey = string.Empty;
		private string m_sWorkflowKey = string.Empty;
		private string m_sItemKey = string.Empty;

		/// <summary>
		/// Label text for the outcome choice, taken from TEXT7 of the result link or from a
		/// localized default.
		/// </summary>
		private string m_sResultAction = string.Empty;
	
		private App m_App;

		/// <summary>
		/// Declared here with the app's own drop-down type rather than in the designer file.
		/// </summary>
		protected Dorneno.DornenoDropDownList ddlResult;

		private App DornenoApp
		{
			get
			{
				if (m_App == null)
				{
					m_App = Common.DornenoApp;
				}
				return m_App;
			}
		}

		/// <summary>
		/// Order matters: LoadResources reads tblResultSelection.Visible, which LoadWorkflowDetails
		/// sets.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			LoadWorkflowDetails();
			LoadResources();
		}

		/// <summary>
		/// Sometimes we receive a dropdownlist text that is a placeholder.
		/// (instead of an actual outcome)
		/// This is determined by surrounding the text with [ and ]
		/// </summary>
		/// <param name="sSelectedValue">The dropdownlist SelectedText</param>
		/// <returns></returns>
		private bool IsPlaceholderText(string sSelectedValue)
		{
			// The value must not be null. For example, "[Choose]" and "[]" count as placeholders,
			// while "Approve" and "[Approve" do not.
			return (sSelectedValue.StartsWith("[") && sSelectedValue.EndsWith("]"));
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
			Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
		}

		private void LoadWorkflowDetails()
		{
			try
			{
				// Hidden first so that any early exit, such as an unknown report or a missing
				// result link, leaves the outcome choice hidden.
				tblResultSelection.Visible = false;
				DornenoRpt.DornenoRpt drRpt = new DornenoRpt.DornenoRpt(this.DornenoApp);
				if (drRpt.FromKey(ReportKey))
				{
					// The key is written to the hidden field even when it is empty.
					m_sWorkflowKey = this.DornenoApp.WorkFlow.GetLatestWorkflowFromArchived(drRpt.WorkflowKey);
					this.hdnWorkflowItemKey.Value = m_sWorkflowKey;

					if (!string.IsNullOrEmpty(m_sWorkflowKey))
					{
						// Runs on every request, postbacks included, and writes to the database
						// before the workflow is read from the cache.
						CorrectDeletedChecklists();
						IGaltaNiaWorkFlow iWfInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(m_sWorkflowKey, this.DornenoApp, "WORKFLOW") as IGaltaNiaWorkFlow;
						if (iWfInstance != null)
						{
							IGaltaNiaWFLink iLink = iWfInstance.ResultLink;
							if (iLink != null)
							{
								DataTable dtRes = this.DornenoApp.WorkFlow.GetResultTable(iLink.DecisionTableKey, true);
								if (dtRes != null && dtRes.Rows.Count > 0)
								{
									tblResultSelection.Visible = true;
									// Trailing colons are trimmed so the label ends with exactly
									// one " * :". For example, "Choose result:" becomes "Choose
									// result * :".
									m_sResultAction = DornenoGlobal.ConvertNullAndTrim(iLink.ItemDataRow["TEXT7"]);
									if (string.IsNullOrWhiteSpace(m_sResultAction))
									{
										m_sResultAction = this.DornenoApp.LoadString("MANUALDECISION_CHOOSERESULT");
									}
									m_sResultAction = m_sResultAction.TrimEnd(':');
									this.lblResult.Text = m_sResultAction + " * :";
									ddlResult.AutoPostBack = true;
									// The posted value is read before Items.Clear, because
									// clearing the items drops the selection. It is matched again
									// by value after the list is rebuilt.
									string sSelectedResult = ddlResult.SelectedValue;
									ddlResult.Items.Clear();
									// With a single outcome there is no placeholder, so that
									// outcome is preselected. With several, a bracketed
									// placeholder comes first, in the form IsPlaceholderText
									// recognizes.
									if (dtRes.Rows.Count == 1)
									{
										this.AddResultItem(dtRes.Rows[0]);
									}
									else
									{
										ddlResult.Items.Add(string.Format("[{0}]", this.DornenoApp.LoadString("BAHT_SELECT_OUTCOME")));
										foreach (DataRow drRes in dtRes.Rows)
										{
											this.AddResultItem(drRes);
										}
									}

									// First load selects the first entry. A postback keeps the
									// earlier choice only if its value still exists in the rebuilt
									// list; otherwise the list keeps its default selection.
									if (!IsPostBack)
									{
										this.ddlResult.SelectedIndex = 0;
									}
									else
									{
										ListItem liSelected = ddlResult.Items.FindByValue(sSelectedResult);
										if (liSelected != null)
										{
											ddlResult.ClearSelection();
											liSelected.Selected = true;
										}
									}
								}
							}
						}
					}
				}
				

			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// Gets all checklists that are deleted (in relation to the Workflow Instance) and selects them if they are marked as deleted.
		/// This restores the "broken" Workflow Instance (issuetracking 64936)
		/// </summary>
		private void CorrectDeletedChecklists()
		{
			try
			{
				// Selects non-deleted checklist items that hang under the workflow through
				// non-deleted WORKFLOWLINK relations, left-joined to the CHECKLIST relations below
				// them. The workflow key is SQL-encoded before it is inserted.
				string sQuery = string.Format(@"SELECT DISTINCT ITEM_KEY, IT_SEQUENCE, TEXT7, CHILD_KEY, ITEMREL_DELETED
FROM ITEM LEFT OUTER JOIN  ITEMREL 
      ON CHILD_TYPE='CHECKLIST' AND PARENT_KEY=ITEM_KEY 
WHERE ITEM_DELETED IS NULL 
      AND ITEMTYPE_KEY2='CHECKLIST'      
      AND ITEM_KEY IN (SELECT CHILD_KEY           
                       FROM   ITEMREL            
                       WHERE  PARENT_KEY={0}     
                       AND ITEMTYPE_KEY='WORKFLOWLINK'
                       AND ITEMREL_DELETED IS NULL) ORDER BY IT_SEQUENCE", this.DornenoApp.DataConn.SqlEncode(this.m_sWorkflowKey));
				using (DataSet dsData = new DataSet())
				{
					this.DornenoApp.DataConn.SqlQuery(sQuery, dsData, "Workflow");
					if (dsData.Tables != null && dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
					{
						foreach (DataRow drRow in dsData.Tables[0].Rows)
						{
							// Columns are read by position from the SELECT list: 3 is CHILD_KEY
							// and 4 is ITEMREL_DELETED. A row with both set means a checklist
							// child whose relation is marked deleted, and that child key is passed
							// on.
							if (!drRow.IsNull(3) && !drRow.IsNull(4))
							{
								//This item is deleted.. set it as active.
								string sDeletedChecklistKey = DornenoGlobal.ConvertNullAndTrim(drRow[3]);
								UndeleteChecklist(sDeletedChecklistKey);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// Undeletes the checklist of which the itemkey is passed here. This is used to resolve the problem mentioned in issue 64936 (...).
		/// </summary>
		/// <param name="sDeletedChecklistKey"></param>
		private void UndeleteChecklist(string sDeletedChecklistKey)
		{
			// Uses m_App directly. It is set by then because LoadWorkflowDetails has already read
			// DornenoApp.
			string sEncodedChecklistKey = this.m_App.DataConn.SqlEncode(sDeletedChecklistKey);
			//ITEMREL where ITEMREL.PARENT_KEY = ? OR ITEMREL.CHILD_KEY = ?
			m_App.DataConn.SqlExec("UPDATE ITEMREL SET ITEMREL_DELETED=NULL WHERE PARENT_KEY=" + sEncodedChecklistKey);
			// Relations are cleared in both directions, so links from and to the checklist become
			// active again, along with the item and the items whose IT_PARENT_KEY points to it.
			m_App.DataConn.SqlExec("UPDATE ITEMREL SET ITEMREL_DELETED=NULL WHERE CHILD_KEY=" + sEncodedChecklistKey);

			//ITEM where ITEM_KEY = ? OR ITEM.IT_PARENT_KEY = ?
			m_App.DataConn.SqlExec("UPDATE ITEM SET ITEM_DELETED=NULL WHERE ITEM_KEY=" + sEncodedChecklistKey);
			m_App.DataConn.SqlExec("UPDATE ITEM SET ITEM_DELETED=NULL WHERE IT_PARENT_KEY=" + sEncodedChecklistKey);
			System.Diagnostics.Trace.WriteLine("Undeleted checklist " + sDeletedChecklistKey);
		}

		/// <summary>
		/// Rows with an empty display or value text are skipped, so the list can hold fewer entries
		/// than the table has rows.
		/// </summary>
		private void AddResultItem(DataRow dr)
		{
			try
			{
				string sDisplay = DornenoGlobal.ConvertNullAndTrim(dr["DISPLAYMEMBER"]);
				string sValue = DornenoGlobal.ConvertNullAndTrim(dr["VALUEMEMBER"]);
				if (sDisplay.Length > 0 && sValue.Length > 0)
				{
					ddlResult.Items.Add(new ListItem(sDisplay, sValue));
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		private void LoadResources()
		{
			btnHandle.Text = this.DornenoApp.LoadString("EDITFORMBUTTON_HANDLE");
			lblRemarks.Text = this.DornenoApp.LoadString("BAHI_REMARKS") + " * :";

			// Uses the tooltip that mentions the outcome only when LoadWorkflowDetails showed the
			// outcome table.
			if (tblResultSelection.Visible)
				btnHandle.ToolTip = this.DornenoApp.LoadString("BAHT_TITLE_RESULT_REMARKS");
			else
				btnHandle.ToolTip = this.DornenoApp.LoadString("BAHT_TITLE_REMARKS");
		}

		public string ReportKey
		{
			get { return m_sReportKey; }
			set { m_sReportKey = value; }
		}
		public string ItemKey
		{
			get { return m_sItemKey; }
			set { m_sItemKey = value; }
		}


	}
}
