/*
 * Shows the meetings linked to a decision-making document and, on an Agenderen step, the buttons
 * to create, link or unlink meetings and to complete the step. Page_Load first decides whether the
 * step is Agenderen, then configures the meeting table and button bar, and finally sets up the
 * status button. Clicking the status button marks the step done, commits it and redirects. The
 * ReadOnlyConcept and PendingItem values are also passed on to the embedded concept control.
 */
using System;
using System.Diagnostics;
using System.Web.UI.WebControls;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class DornenoDecisionMakingMeeting : System.Web.UI.UserControl
    {
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        private IGaltaNiaWFLinkInstance m_diPendingItem;
        private string m_sDMDKey = string.Empty;
        /// <summary>
        /// Gates the link buttons, so it must be set before InitializeMeetingTableControl runs;
        /// Page_Load sets it first.
        /// </summary>
        private bool m_bAgenderenActivity = false;        

        /// <summary>
        /// Key of the main document, used as the table's book key and as SourceItem in every popup
        /// URL.
        /// </summary>
        public string DMDocumentKey
        {
            get
            {
                return m_sDMDKey;
            }
            set
            {
                m_sDMDKey = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [read only concept].
        /// </summary>
        /// <value><c>true</c> if [read only concept]; otherwise, <c>false</c>.</value>
        public bool ReadOnlyConcept { get; set; }

        /// <summary>
        /// Workflow step being handled. When it is null, InitializeMeetingTableControl treats it as
        /// having no linked meetings and adds no buttons.
        /// </summary>
        public IGaltaNiaWFLinkInstance PendingItem
        {
            get
            {
                return m_diPendingItem;
            }
            set 
            { 
                m_diPendingItem = value; 
            }
        }

        private void InitializeMeetingTableControl()
        {
            try
            {
                dbtMeeting.MaxRows = 10;
                dbtMeeting.ShowTitle = false;
                dbtMeeting.ShownInListBody = true;
                dbtMeeting.ResizeColumns = true;
                dbtMeeting.DisplayMode = DornenoBookTable.ListDisplayMode.D53;
                dbtMeeting.BookKey = DMDocumentKey;
                dbtMeeting.ItemType = "MEETING";

                // We need to use a different RelItemtype because the relitem is input as a doc,
                // if a relItem is input as a folder we should use a different relitemtype.
                dbtMeeting.ItemRelType = "MEETINGDOC";

                dbtMeeting.ButtonBar.Visible = false;
                // The book key is not the parent side of the MEETINGDOC relation, which matches
                // IsParent=0 in the popup URLs.
                dbtMeeting.BookKeyIsParent = false;
                dbtMeeting.OnRowClick = "RelItemRowClickPopup(%1,%2,%3);";
                dbtMeeting.GaltaNiaUrl = CommonShared.DornenoApp.Config.ItemPageFullUrl + "%1";
                dbbMenuButtons.InvertedBehaviour = true;

                // Linked meeting keys are read only when there is a PendingItem; otherwise none are
                // linked.
                string[] linkedMeetingItemKeys = PendingItem != null ? PendingItem.MainItem.GetRelItemKeys("MEETING", false, GaltaNia.GaltaNia.ItemRelIncludeRecords.Visible) : null;
                
                // Buttons are added only on an active Agenderen step, and only for a user who may
                // edit the main item or handle the step.
                if (PendingItem != null && PendingItem.IsActive == true)
                {                    
                    if (PendingItem.MainItem.Rights.MayEdit || PendingItem.CanHandleActivity(m_App.User, true))
                    {
                        if (m_bAgenderenActivity)
                        {
                            MenuItem btnNewLinkedMeeting = EditFormButtonBar.CreateButton(m_App.LoadString("EDITFORMBUTTON_NEW"), "LINKNEW", "images/editform/btn_new_meeting_inv.gif", false, string.Empty, "showpopup('Select.aspx?EditAction=LINKNEW&SourceItem=" + DMDocumentKey + "&ItemType=MEETING&ReltypeKey=MEETINGDOC&IsParent=0&HideCloseSelectionButton=1', '', 0.7, 0.6,'',null,null,null,null,null,PopupBehaviour.ForceShowTitleBar); return false;");
                            dbbMenuButtons.AddButton(btnNewLinkedMeeting);

                            MenuItem btnLinkMeeting = EditFormButtonBar.CreateButton(m_App.LoadString("EDITFORMBUTTON_LINK"), "LINK", "images/editform/btn_link_meeting_inv.gif", false, string.Empty, "showpopup('Select.aspx?EditAction=LINK&SourceItem=" + DMDocumentKey + "&ItemType=MEETING&ReltypeKey=MEETINGDOC&IsParent=0','',0.7,0.6,'',null,null,null,null,null,PopupBehaviour.ForceHideTitleBar);return false;");
                            dbbMenuButtons.AddButton(btnLinkMeeting);
                                                        
                            // With meetings linked, an unlink button is added and the status
                            // button only marks itself busy before posting back.
                            if (linkedMeetingItemKeys != null && linkedMeetingItemKeys.Length > 0)
                            {
                                MenuItem btnUnLinkMeeting = EditFormButtonBar.CreateButton(m_App.LoadString("EDITFORMBUTTON_UNLINK"), "UNLINK", "images/editform/btn_unlink_inv.gif", false, string.Empty, "showpopup('Select.aspx?EditAction=UNLINK&SourceItem=" + DMDocumentKey + "&ItemType=MEETING&ReltypeKey=MEETINGDOC&IsParent=0', '', 0.7, 0.6,'',null,null,null,null,null,PopupBehaviour.ForceHideTitleBar); return false;");
                                dbbMenuButtons.AddButton(btnUnLinkMeeting);                                
                                
                                btnMeetingStatus.OnClientClick = string.Format("SetButtonBusy(this,{0})", DornenoGlobal.JSEncodeQuoted(m_App.LoadString("BUSY")));
                            }
                            else
                            {
                                string sSetBusyJS = string.Format("SetButtonBusy(this,{0});", DornenoGlobal.JSEncodeQuoted(m_App.LoadString("BUSY")));                               
                                // With no meetings linked, completing the step asks for
                                // confirmation first; cancelling returns false and stops the
                                // postback.
                                btnMeetingStatus.OnClientClick = "if(confirm(" + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("DM_NOMEETINGLINKEDWARNING")) + ")) { " + sSetBusyJS + "  return true;} else return false;"; 

                                // The empty table is hidden and a message is shown in its place.
                                dbtMeeting.Visible = false;                                
                                spanLinkMessage.InnerText = m_App.LoadString("DM_LINKMEETINGMESSAGE");
                                divLinkMessage.Visible = true;                                
                            }
                        }
                    }
                }

                //If there is a linked meeting display the meeting grid. If not the link new/link buttons are visible and a message to user is on screen
                if (linkedMeetingItemKeys != null && linkedMeetingItemKeys.Length > 0)
                {
                    // Runs outside the button branch, so any user sees the grid when meetings are
                    // linked. When none are linked and no buttons were built, visibility is left
                    // as the markup sets it.
                    dbtMeeting.Visible = true;
                    divLinkMessage.Visible = false;
                }

                dmaConceptTab.ReadOnlyConcept = ReadOnlyConcept;
                dmaConceptTab.PendingItem = PendingItem;
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The hidden input carries the document key to the client on every load, including
            // postbacks.
            inpMainItemKey.Value = DMDocumentKey;

            if (PendingItem != null)
            {
                // Case-insensitive comparison of the step's ItemType2 with the Agenderen name.
                m_bAgenderenActivity = string.Compare(PendingItem.ItemType2, Dorneno.EvdaBex.DecisionMakingLinkType.Agenderen.ToString(), true) == 0 ? true : false;
            }           

            InitializeMeetingTableControl();

            // Same handling right as in the button branch, but without the MayEdit alternative.
            if (PendingItem != null && PendingItem.CanHandleActivity(m_App.User, true) && m_bAgenderenActivity)
            {                                
                string strButtonText;
                string strButtonCssClass;
                string strButtonScript;
                bool doPostBack = true;
                bool bJavascriptDefined = true;
                string strToolTip;
                // The button's text, CSS class, tooltip and submit behaviour come from the shared
                // helper for this pending item.
                Common.GetHandleButtonProperties(this.PendingItem, out strButtonText, out strButtonCssClass, out strButtonScript, out doPostBack, out bJavascriptDefined, out strToolTip);

                btnMeetingStatus.Visible = true;
                btnMeetingStatus.Text = strButtonText;
                btnMeetingStatus.ToolTip = strToolTip;
                btnMeetingStatus.CssClass = strButtonCssClass;
                btnMeetingStatus.UseSubmitBehavior = doPostBack;
            }
            else
            {
                btnMeetingStatus.Visible = false;
            }

        }

        protected void btnMeetingStatus_Click(object sender, EventArgs e)
        {
            // Only an active step is completed; otherwise the click neither commits nor redirects.
            if(PendingItem != null && PendingItem.IsActive)
            {
                PendingItem.ItemDataRow["MARK"] = "Afgehandeld"; //Set status = done
                PendingItem.Commit();

                // Returns to the pending items list once the step is committed.
                Response.Redirect("PendingItems.aspx");
            }
        }
    }
}
