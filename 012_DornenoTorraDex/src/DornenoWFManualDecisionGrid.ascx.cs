using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.WorkFlow;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
	public class DornenoWFManualDecisionGrid : System.Web.UI.UserControl
	{
		private Dorneno.DornenoApp.App m_App = Dorneno.TorraDex.Common.DornenoApp;
		
		private string m_sWorkflowInstanceKey = String.Empty;

		protected HtmlGenericControl lblDecisions;
		protected HtmlGenericControl divDecisions;
		protected RadioButtonList radDecisions;
		protected PlaceHolder phNotification;
		protected HtmlGenericControl wfnContainer;
		protected Label wfnDescriptionLabel;
		protected WfSingleItemNote wfn;
		protected Button btnStatus;

		#region Page_Load
		//--------------------------------------------------------------------
		private IGaltaNiaDecisionLinkInstance m_diDecisionLinkInstance = null;

		public IGaltaNiaDecisionLinkInstance DecisionLinkInstance
		{
			get { return  m_diDecisionLinkInstance; }
			set { m_diDecisionLinkInstance = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				// The decision list is only filled on the first request; on postback the radio
				// list keeps its items and selection from view state.
				if (!this.Page.IsPostBack && DecisionLinkInstance != null && DecisionLinkInstance.DecisionType == LinkDecisionType.edlkdecManualDecision )
				{
					lblDecisions.InnerText = DornenoGlobal.ConvertNullAndTrim(DecisionLinkInstance.FormFields["TEXT5", true].Description);
					LoadAllManualDecisions(DecisionLinkInstance.WorkflowLink.DecisionTableKey);
					RegisterCustomObjectScriptBlock();
				}
				
				// Button setup and remarks run on every request, also postbacks, while the
				// instance exists.
				if( DecisionLinkInstance != null && DecisionLinkInstance.Exists )
				{
					string sButtonText;
					string sButtonClass;
					string sClientAction;
					bool bNewValue = true;
					bool bButtonIsVisible = true;
					string sButtonToopTip;
					Common.GetHandleButtonProperties(DecisionLinkInstance, out sButtonText, out sButtonClass,
					out sClientAction, out bNewValue, out bButtonIsVisible, out sButtonToopTip);
					
					btnStatus.Text = sButtonText;
					btnStatus.ToolTip = DornenoGlobal.HtmlAttributeEncode( sButtonToopTip);
					btnStatus.CssClass = sButtonClass;
					btnStatus.Visible = bButtonIsVisible;
					btnStatus.OnClientClick = sClientAction;
					btnStatus.UseSubmitBehavior = bNewValue;
					
					// A manual decision never should be changed, so the radiobuttonlist must also be disabled.
					if( !bButtonIsVisible )
						radDecisions.Enabled = false;
					
					AddResultRemarks();
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}
		#endregion
		
		/// <summary>
		/// Shows a remark note for a case result choice or an open manual decision.
		/// </summary>

		private void AddResultRemarks() 
		{ 
			try
			{	

				// Case 42577: Ook remarks toevoegen als de workflow van het dossier wordt getoond.
				// Van bovenaf (item instance) is de case type info niet te krijgen.
				ZtcInfo objZtcInfo = ZtcCommon.GetZtcCaseTypeInfo(this.DecisionLinkInstance) ;
				
				// The result choice remark needs more than one possible case result; with one or
				// none this falls into the manual decision branch.
				if( ( !this.DecisionLinkInstance.IsCompleted ) && objZtcInfo != null && objZtcInfo.CaseType.CaseTypeResults.Results != null && objZtcInfo.CaseType.CaseTypeResults.Results.Length > 1 )
				{
					if( this.DecisionLinkInstance.MainItem is IGaltaNiaFolder && this.DecisionLinkInstance.WorkflowLink != null)
					{
						string strParentWorkflowKey = this.DecisionLinkInstance.WorkflowLink.ParentItem;

						string sChooseResultsLinkKey = m_App.WorkFlow.FindChooseResultLink( strParentWorkflowKey);
						// The remark only shows when this link is the result choice link of the
						// parent workflow; keys are compared ignoring case.
						if( !string.IsNullOrEmpty(sChooseResultsLinkKey) && string.Compare( sChooseResultsLinkKey, this.DecisionLinkInstance.WorkflowLink.ItemKey, true) == 0 )
						{
							wfn.LayoutType = WfSingleItemNote.WfSingleItemNoteType.CaseResultRemarks;
							ShowRemarkNote( Note.enNoteType.endCaseResultRemarks, "CASERESULTREMARKS_DESCRIPTION") ;
						}
					}
				}
				else
				{
					// Om hetzelfde te doen voor beslissingslink, eisen is dat de resultaatkeuze route niet is doorlopen,
					// dit houdt in dat de check op result niet slaagt.
					// En het is een beslissingslink.
					if( (!this.DecisionLinkInstance.IsCompleted) && this.DecisionLinkInstance.LinkInstanceType == LinkType.edlDecision )
					{
						// This cast always succeeds because the property already has this type;
						// the check mainly guards against null.
						IGaltaNiaDecisionLinkInstance diItemDecisionLinkInstance = this.DecisionLinkInstance as IGaltaNiaDecisionLinkInstance;
						if( diItemDecisionLinkInstance != null && diItemDecisionLinkInstance.DecisionType == LinkDecisionType.edlkdecManualDecision )
							ShowRemarkNote( Note.enNoteType.endManualDecisionRemark, "MANUALDECISIONREMARK_DESCRIPTION") ;
					}

				}
			}
			catch( System.Exception excep)
			{
				System.Diagnostics.Trace.WriteLine(excep);
			}
		}

		/// <summary>
		/// Shows the layout to add a remark to the current item.
		/// </summary>
		/// <param name="Notetype">The type of the new note.</param>
		/// <param name="sDescriptionString">The resource key of the description.</param>
		 private void ShowRemarkNote(Dorneno.GaltaNia.Note.enNoteType Notetype , string sDescriptionString )
		{
			try
			{
				wfnContainer.Visible = true;
				wfn.Item = this.DecisionLinkInstance;
				wfnDescriptionLabel.Text = m_App.LoadString(sDescriptionString);
					
				// A fresh note with a new key is built on each call, so nothing typed earlier is
				// bound back here.
				wfn.Note = new Note()
				{
					Key = Guid.NewGuid(),
					Date = DateTime.Now,
					Text = string.Empty,
					NoteType = Notetype,
					UserName = m_App.User.UserName
				};
				wfn.ReadOnly = false;
			}
			catch( System.Exception excep)
			{
				System.Diagnostics.Trace.WriteLine(excep);
			}
		}
		// Loads the values of the decision table into the radio button list.
		private void LoadAllManualDecisions(string sDecisionTableKey)
		{
			try
			{
				if(sDecisionTableKey.Length > 0)
				{
					lblDecisions.Attributes["for"] = this.radDecisions.ClientID;
		
					GaltaNiaTable diTable = new GaltaNiaTable (sDecisionTableKey, m_App);

					//Add display option to get the description of the additional item
					diTable.DisplayContext["GetDecisionItemDescription"] = true;
					DataSet dsSet = diTable.GetTableValuesWithKey(sDecisionTableKey);
					
					// Throws when the TABLEVALUES table is missing; the catch then leaves the list
					// unfilled.
					int iTableCount = dsSet.Tables["TABLEVALUES"].Rows.Count;

					if (dsSet.Tables.Count > 0 && iTableCount > 0 )
					{
						this.radDecisions.Visible = true; 
						// Called before binding so only decisions valid for this instance reach
						// the radio list.
						diTable.GetValidTableValuesForDecision(dsSet.Tables["TABLEVALUES"], DecisionLinkInstance);				
						this.radDecisions.Enabled = !DecisionLinkInstance.IsCompleted;
						this.radDecisions.Attributes.Add("onclick","javascript:ShowDecisionNotification('TEXT5','radio');");//opens notifications!
						this.radDecisions.DataSource = dsSet.Tables["TABLEVALUES"];
						this.radDecisions.DataTextField = "TEXT1";
						this.radDecisions.DataValueField = "ITEM_KEY";
						this.radDecisions.DataBind();
					}
					
					// The saved decision is matched by display text, so it runs before the
					// descriptions are added to the texts in brackets below.
					this.radDecisions.SelectedIndex = this.radDecisions.Items.IndexOf(this.radDecisions.Items.FindByText(DornenoGlobal.ConvertNullAndTrim(DecisionLinkInstance.ItemDataRow["TEXT5"])));
					
					// Items map to rows by index, which holds only while binding adds one item per
					// row in order.
					for(int iCountRow=0;iCountRow < this.radDecisions.Items.Count; iCountRow++) 
					{
						string strTableValue = DornenoGlobal.ConvertNullAndTrim(dsSet.Tables["TABLEVALUES"].Rows[iCountRow]["TEXT1"]);
						this.radDecisions.Items[iCountRow].Attributes.Add("tablevalue", strTableValue);
						this.radDecisions.Items[iCountRow].Attributes.Add("class", "eftooltip");

						// set description, only set this when it exists and it's different from the main text
						if (dsSet.Tables["TABLEVALUES"] != null
							&& dsSet.Tables["TABLEVALUES"].Columns.Contains("DESCRIPTION")
							&& (String.Compare(DornenoGlobal.ConvertNullAndTrim(dsSet.Tables["TABLEVALUES"].Rows[iCountRow]["TEXT1"]), DornenoGlobal.ConvertNullAndTrim(dsSet.Tables["TABLEVALUES"].Rows[iCountRow]["DESCRIPTION"])) != 0))
						{
							// The description is shown in brackets after the text, such as
							// "Approve [Approve with conditions]", only when the two differ.
							this.radDecisions.Items[iCountRow].Text = this.radDecisions.Items[iCountRow].Text + " [" +  DornenoGlobal.ConvertNullAndTrim(dsSet.Tables["TABLEVALUES"].Rows[iCountRow]["DESCRIPTION"]) + "]";
						}
					}
					
					Common.AddDecisionNotification(phNotification, LinkDecisionType.edlkdecManualDecision, string.Empty);
				}
					
			}
			catch (System.Exception excep)
			{
				System.Diagnostics.Trace.WriteLine(excep);
			}
		}
		

		// Add an event handler to array with last saved value
		private void RegisterCustomObjectScriptBlock()
		{
			string Script = string.Empty;

			// The client ID is JS encoded and quoted so the startup script receives it as a plain
			// string literal.
			Script = "var sClientID = " + DornenoGlobal.JSEncodeQuoted( this.ClientID) + ";" + Environment.NewLine;
			Script += "InitManualDecisionObject();" + Environment.NewLine;

			if (Script != String.Empty)
				ScriptManager.RegisterStartupScript(this, this.GetType(), "APPENDSFIELDTOXML", Script, true);
		}
	}
}
