/*
 * Displays one decision on a workflow link instance and lets the user record it. The host sets
 * LayoutType, PendingItemKey and CurrentUserPendingItem. The link instance is loaded lazily from
 * the key, and the key is also written to a hidden field so that later postbacks can recover it.
 * PreRender fills the decision radio list, the note and the handled date, and it enables editing
 * only when both items are active and the user may handle the step. A decision is committed either
 * in Page_Load on the parent's save-all async postback, or by the row's own button, which then
 * redirects.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;

namespace Dorneno.TorraDex
{
    public partial class DornenoDMApprovalRouteItem : System.Web.UI.UserControl
    {
        private IDecisionMakingWFLinkInstance m_diPendingItem;
        private IGaltaNiaWFLinkInstance m_diCurrentUserPendingItem;
        private string m_sUserName = string.Empty;
        private string m_sHandledDate = string.Empty;
        private string m_sPendingitemkey = string.Empty;
        private Dorneno.DornenoApp.App m_App = CommonShared.DornenoApp;
        /// <summary>
        /// -1 means not yet known or not found, and 1 means the user holds the secretary role. A
        /// negative result is not cached, so the role lookup repeats on every read.
        /// </summary>
        private int m_iSecretaryRoleUser = -1;
        /// <summary>
        /// Starts as -1 cast to the enum until the host assigns LayoutType.
        /// </summary>
        private DecisionMakingLinkType e_ApprovlLinkType = (DecisionMakingLinkType)(-1);

        public DecisionMakingLinkType LayoutType
        {
            get { return e_ApprovlLinkType; }
            set
            {
                e_ApprovlLinkType = value;
            }
        }

        internal bool SecretaryRoleUser
        {
            get
            {
                // Only the BoardApproval layout checks the role; any other layout returns false
                // without a lookup.
                if (e_ApprovlLinkType == DecisionMakingLinkType.BoardApproval && m_iSecretaryRoleUser == -1)
                {                    
                    // The secretary role is resolved for the item's main document through the
                    // configuration and then matched against the current user's key.
                    if (new DornenoUserRole(m_App).LinkedWithUserRole(m_App.User.UserItemKey, m_App.Config.ZTCSecretaryRole(PendingItem.MainItem as IGaltaNiaDocument)) == true)
                    {
                        m_iSecretaryRoleUser = 1;
                    }
                }

                return m_iSecretaryRoleUser == 1 ? true : false;
            }
        }

        public string PendingItemKey
        {
            get
            {
                return m_sPendingitemkey;
            }
            set
            {
                m_sPendingitemkey = value;
            }
        }

        private IDecisionMakingWFLinkInstance PendingItem
        {
            get
            {
                // Loaded once. After a non-null result, later changes to PendingItemKey do not
                // reload it. The cast yields null when the key resolves to another kind of object.
                if (m_diPendingItem == null && !string.IsNullOrEmpty(PendingItemKey))
                {
                    //Retrieves the GaltaNia from the key and does a cast to a DecisionMakingLinkInstance
                    m_diPendingItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(PendingItemKey, m_App, "WORKFLOWLINKINSTANCE") as IDecisionMakingWFLinkInstance;
                }
                return m_diPendingItem;
            }
        }

        //This pendingitem ties trough the querystring
        public IGaltaNiaWFLinkInstance CurrentUserPendingItem
        {
            get
            {
                if (m_diCurrentUserPendingItem == null)
                {
                    string sPendingItemKey = Common.GetSafeHtmlQueryString("I");
                    if (!string.IsNullOrEmpty(sPendingItemKey))
                    {
                        m_diCurrentUserPendingItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sPendingItemKey, m_App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                    }
                }
                return m_diCurrentUserPendingItem;
            }
            set
            {
                m_diCurrentUserPendingItem = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack == true && DornenoGlobal.ConvertNullAndTrim(ScriptManager.GetCurrent(Page).AsyncPostBackSourceElementID).EndsWith("BTNSAVEALLDECISIONS", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                // On this postback the parent may not have rebound its repeater, so the key is
                // taken from the hidden field written during the previous render.
                if (string.IsNullOrEmpty(PendingItemKey))
                {
                    PendingItemKey = hdnPendingItemKey.Value;
                }
            

                // Handling happens in Load, before the parent's PreRender redirect; nothing is
                // saved when no radio option is selected.
                if (PendingItem != null && PendingItem.IsActive == true && rdApprovalDecision.SelectedItem != null && MayHandlePendingItem())
                {
                    HandleApproval();
                }
            }
            
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            LoadApprovalItem();
        }

        private void LoadApprovalItem()
        {
            try
            {
                tbwme.WatermarkText = m_App.LoadString("WORKFLOWCOMMENTS_ADD_COMMENT");
                tbwme.TargetControlID = txtAddNote.ID;

                //This is to make sure some pages are correctly handled, some usercontrols call the preload event twice causing the ScriptManager to return AsyncPost all the time
                if (string.IsNullOrEmpty(PendingItemKey) == true)
                {                
                    PendingItemKey = hdnPendingItemKey.Value;
                }
                // Runs before the reload check below, so the user name and image are refreshed on
                // every PreRender.
                LoadUserImage();                

                //When the ApprovelItem and the item is handled, it will always be a realoded page. No need to reload everything because the Accordate/Intrekking will trigger a page-refresh and this item is out of scope then                 
                if ((ScriptManager.GetCurrent(Page).IsInAsyncPostBack == false || CurrentUserPendingItem == null || "|ACCORDEREN|VERGADEREN|".IndexOf(DornenoGlobal.ConvertNullAndTrim(CurrentUserPendingItem.MainItem.ItemDataRow["TEXT5"]).ToUpper() , StringComparison.InvariantCultureIgnoreCase) < 0) || rdApprovalDecision.Items.Count == 0 )
                {
                    btnHandleApprovalItem.Text = m_App.LoadString("EDITFORMBUTTON_SAVE");
                    // Persists the key and the layout into hidden fields for the next postback.
                    hdnPendingItemKey.Value = PendingItemKey;
                    hdnLayoutType.Value = ((int)LayoutType).ToString();
                    // Disabled by default; it is re-enabled only when the user may act on this
                    // row.
                    txtAddNote.Enabled = false;
                    if (PendingItem != null && CurrentUserPendingItem != null)
                    {
                        LoadRadioButtonList();
                        // Secretary status counts only for the BoardApproval layout, through
                        // SecretaryRoleUser.
                        bool CanHandleActivity = PendingItem.CanHandleActivity(m_App.User, true) || m_App.User.IsAdminUser() == true || SecretaryRoleUser == true;
                        txtAddNote.Text = PendingItem.Memo;

                        DateTime dtHandled = DornenoGlobal.ConvertNullToDate(PendingItem.ItemDataRow["DATE2"]);
                        // A handled date is shown only when DATE2 converts to something later than
                        // DateTime.MinValue.
                        if (dtHandled > DateTime.MinValue)
                        {
                            lblDateTime.Text = DornenoGlobal.HtmlEncode(DornenoDate.DateFormat(dtHandled, true, true, m_App.User.Language, false));
                        }

                        // Editing requires that both the current user's step and this row's step
                        // are active.
                        if (CurrentUserPendingItem.IsActive == true && PendingItem.IsActive == true && CanHandleActivity == true)
                        {
                            txtAddNote.Enabled = true;
                            ShowHandleButtonInline();
                        }
                        else
                        {
                            if (PendingItem.IsActive == false || CanHandleActivity == false || CurrentUserPendingItem.IsActive == false )
                            {
                                string sDecision = DornenoGlobal.ConvertNullAndTrim(PendingItem.ItemDataRow["TEXT5"]);
                                if (sDecision.Length > 0)
                                {
                                    //Fix for the existing functionality: With multiple selection possible for the bordapproval roles the updated value is the VALUES comma seperated instead of the options comma seperated 
                                    System.Web.UI.WebControls.ListItem liDecision = null;
                                    // HandleApproval stores the selected option's Value in TEXT5,
                                    // so a numeric TEXT5 is matched by value. The Int32 round trip
                                    // normalises it, so "07" becomes "7". Any other text is
                                    // matched against the option labels.
                                    if (DornenoGlobal.IsNumeric(sDecision))
                                    {
                                        int iBoardDecisionOptionItemKey = DornenoGlobal.ConvertNullToInt32(sDecision);
                                        liDecision = rdApprovalDecision.Items.FindByValue(iBoardDecisionOptionItemKey.ToString());
                                    }
                                    else
                                    {
                                        liDecision = rdApprovalDecision.Items.FindByText(sDecision);
                                    }
                                    // A stored decision that matches no option leaves the list
                                    // with nothing selected.
                                    if (liDecision != null)
                                    {
                                        liDecision.Selected = true;
                                    }
                                }

                                rdApprovalDecision.Enabled = false;                                
                            }
                            // The row is read-only from here on, so the handle button is hidden
                            // whatever decision is stored.
                            btnHandleApprovalItem.Visible = false;

                            //Hide the notes when empty
                            if (string.IsNullOrWhiteSpace(txtAddNote.Text) == true)
                            {
                                divNotes.Visible = false;
                            }                    
                        }                        
                    }
                    else
                    {
                        btnHandleApprovalItem.Visible = false;
                        divNotes.Visible = false;
                    }
                }                
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private bool ShowHandleButtonInline()
        {
            //Only show in the ApprovalItem part, the Board "Actions" can not use this Approve method as the secretary writes the results for the board members
            bool bShowHandleButton = (SecretaryRoleUser == false && m_App.User.IsAdminUser() == false);
            if (bShowHandleButton == false && PendingItem.DecisionMakingLinkInstanceType != DecisionMakingLinkType.BoardApproval)
            {
                bShowHandleButton = true;
            }

            btnHandleApprovalItem.Visible = bShowHandleButton;
            if (bShowHandleButton == true)
            {                
                // The client function receives the radio list's client ID and the validation and
                // busy messages; its return value decides whether the postback proceeds.
                btnHandleApprovalItem.OnClientClick = "return HandleApprovalRouteItem(this, event, '" + rdApprovalDecision.ClientID + "', " + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("VALIDATIONDECISIONMANDATORY")) + "," + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("BUSY")) + ");";                
            }
            return bShowHandleButton;
        }
        
        private void LoadUserImage()
        {
            //Load images and users            
            string sUser = string.Empty;            
            if (PendingItem != null)
            {
                // TEXT3 holds a user's full name; BoardApproval rows resolve it to a user name for
                // the image.
                sUser = DornenoGlobal.ConvertNullAndTrim(PendingItem.ItemDataRow["TEXT3"]);
            }

            lblUserName.Text = DornenoGlobal.HtmlEncode(sUser);
            
            // A missing PendingItem, or a layout other than the three listed, leaves the image
            // settings untouched.
            switch (PendingItem != null ? PendingItem.DecisionMakingLinkInstanceType : (DecisionMakingLinkType)(-1))
            {
                case DecisionMakingLinkType.BoardApproval:
                    {
                        dui.ImageType = DornenoUserImage.MiraTixType.User;

                        if (string.IsNullOrEmpty(sUser) == false)
                        {
                            // When no user matches the full name, the image identifier is left
                            // unchanged.
                            DornenoUser dsUser = DornenoUser.GetUserFromFullName(sUser, m_App);
                            if (dsUser != null)
                            {
                                dui.Identifier = dsUser.UserName;
                            }
                        }
                        break;
                    }
                case DecisionMakingLinkType.ApprovalItem:
                case DecisionMakingLinkType.ProcessFile:
                        {
                            dui.ImageType = DornenoUserImage.MiraTixType.UserRole;
                            break;
                        }
            }
        }

        private void LoadRadioButtonList()
        {
            // Filled only while the list is empty, so a list restored from view state is not
            // appended to again.
            if (rdApprovalDecision.Items.Count == 0)
            {
                System.Web.UI.WebControls.ListItemCollection lcItemCollection = m_App.WorkFlow.GetApprovalListItemCollection(PendingItem.DecisionMakingLinkInstanceType);            

                if (lcItemCollection != null && lcItemCollection.Count > 0)
                {
                    foreach (System.Web.UI.WebControls.ListItem li in lcItemCollection)
                    {
                        rdApprovalDecision.Items.Add(li);
                    }

                    //Try to expand the panel if the new buttons are visible
                    if (PendingItem.DecisionMakingLinkInstanceType == DecisionMakingLinkType.ProcessFile)
                    {
                        // Only ProcessFile rows widen the button panel, to 250px.
                        divApproveButton.Style.Add(System.Web.UI.HtmlTextWriterStyle.Width, "250px");
                    }
                }
            }
        }

        //Renders data on the server, will cause pagereload
        protected void btnHandleApprovalItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the async postback came from a control whose ID ends with
                // BTNHANDLEAPPROVALITEM; a full postback has an empty source ID here.
                if(DornenoGlobal.ConvertNullAndTrim(ScriptManager.GetCurrent(Page).AsyncPostBackSourceElementID).EndsWith("BTNHANDLEAPPROVALITEM", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    if (string.IsNullOrEmpty(PendingItemKey))
                    {
                        PendingItemKey = hdnPendingItemKey.Value;
                    }
                    if (PendingItem != null && PendingItem.IsActive == true && rdApprovalDecision.SelectedItem != null && MayHandlePendingItem())
                    {
                        HandleApproval();

                        //Trigger the PendingItems.aspx page reload, correctly handling the GUI and the workflow behind the scenes - bewerken binnen wacht op goedkeuring interface
                        Response.Redirect("PendingItems.aspx");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private bool MayHandlePendingItem()
        {
            // Same rule as the editing check in LoadApprovalItem, except that the secretary test
            // uses the item's own link type instead of LayoutType and its result is not cached.
            if (PendingItem.CanHandleActivity(m_App.User, true) || m_App.User.IsAdminUser() == true)
            {
                return true;
            }

            return PendingItem.DecisionMakingLinkInstanceType == DecisionMakingLinkType.BoardApproval
                && new DornenoUserRole(m_App).LinkedWithUserRole(m_App.User.UserItemKey, m_App.Config.ZTCSecretaryRole(PendingItem.MainItem as IGaltaNiaDocument)) == true;
        }

        private void HandleApproval()
        {
            // The option's Value, not its text, is written to TEXT5, which is why LoadApprovalItem
            // matches numeric decisions by value.
            PendingItem.ItemDataRow["TEXT5"] = rdApprovalDecision.SelectedItem.Value;
            PendingItem.ItemDataRow["MARK"] = "Afgehandeld"; //Status = afgerond            
            PendingItem.Memo = txtAddNote.Text;

            // None of the three changes above is stored until Commit.
            PendingItem.Commit();            
        }
    }
}
