/*
 * Code-behind for a user control that prepares an HTML mailing for one item. On every load it
 * fetches the item and the HTML templates for ItemKey, then either shows an error label or fills
 * the mailing panel. Filling the panel labels the fields, shows the role step when the item has
 * roles, and lists the templates in a drop-down. It also registers a client function that copies
 * the chosen template's subject and sender address into the text boxes. Defaults are written only
 * on the first request, so postbacks keep what the user entered.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex.BulkControls
{
    /// <summary>
    /// Summary description for DornenoSendHTMLMailControl
    /// </summary>
    public partial class DornenoSendHTMLMailControl : System.Web.UI.UserControl
    {
        private string m_sItemKey = string.Empty;
        private string m_sBulkAction = string.Empty;

        /// <summary>
        /// Item loaded from ItemKey in LoadData; it stays null when ItemKey is empty, which
        /// UpdateControl reports as a missing item.
        /// </summary>
        private IGaltaNia m_di = null;
        /// <summary>
        /// HTML templates; only table 0 is read, and each row gives ITEM_KEY, TEXT1 (used as the
        /// subject) and EMAIL1 (used as the sender address).
        /// </summary>
        private System.Data.DataSet m_dsMailings = null;
        /// <summary>
        /// Cache behind RoleDataSet; it stays null for REPORT items.
        /// </summary>
        private DataSet m_dsRoles = null;

        public string ItemKey
        {
            get { return m_sItemKey; }
            set { m_sItemKey = value; }
        }
        public string BulkAction
        {
            get { return m_sBulkAction; }
            set { m_sBulkAction = value; }
        }

        /// <summary>
        /// LoadData must run first, because UpdateControl decides what to show from the fields it
        /// sets.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoadData();
            UpdateControl();
        }
        /// <summary>
        /// On pageload set the selected role parameter to "ALL".
        /// eg initially all the roles should be selected for mailing.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Done in PreRender, after Load has filled the role selection control.
            if (!Page.IsPostBack)
            {
                this.DornenoSelectRolesControl.SelectedRoleItemInput.Value = "ALL";
                this.DornenoSelectRolesControl.SetSelectedRoleCount();
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
        }

        /// <summary>
        /// Updates the control
        /// </summary>
        private void UpdateControl()
        {
            // The checks run in order: a missing, nonexistent or non-editable item takes
            // precedence over an empty template set, and the panel is filled only when both checks
            // pass.
            if (m_di == null || !m_di.Exists || !m_di.Rights.MayEdit)
            {
                lblError.Visible = true;
                lblError.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_NOITEM");
            }
            else if (m_dsMailings == null || m_dsMailings.Tables.Count == 0 || m_dsMailings.Tables[0].Rows.Count == 0)
            {
                lblError.Visible = true;
                lblError.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_NOMAILINGS");
            }

            else
            {
                LoadHtmlEmailingControl();
            }
        }

        /// <summary>
        /// Loads all the data. That is, the item and the mailings
        /// </summary>
        private void LoadData()
        {
            // With an empty ItemKey nothing is loaded, both fields stay null, and UpdateControl
            // shows the no-item error.
            if (!string.IsNullOrEmpty(ItemKey))
            {
                m_di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, Common.DornenoApp);
                m_dsMailings = GaltaNiaHtmlTemplate.GetHtmlTemplates(Common.DornenoApp);
            }
        }

        /// <summary>
        /// Fills the controls of the html emailing panel
        /// </summary>
        private void LoadHtmlEmailingControl()
        {
            pnlData.Visible = true;

            lblMailings.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_MAILINGS");
            ShowRoleSelectionStep();
            lblSubject.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_SUBJECT");
            lblSenderAddress.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_SENDERADDRESS");
            lblSenderName.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_SENDERNAME");
            lblLinkFiles.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_LINKFILES");
            btnSendMailing.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_SENDMAIL");
            // Preview is hidden by default and shown only for items whose type is not REPORT,
            // compared without regard to case.
            btnPreview.Visible = false;

            if (String.Compare(m_di.ItemType, "REPORT", true /*case insensitive*/) != 0)
            {
                btnPreview.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_PREVIEW");
                btnPreview.Visible = true;
            }

            // The sender name defaults to the user's full name only on the first request, so a
            // name entered before a postback is kept.
            if (!Page.IsPostBack && String.Compare(m_di.ItemType, "REPORT") != 0)
            {
                txtSenderName.Text = Common.DornenoApp.User.FullName;
            }

            // The user variable takes precedence, and the global setting (default "0") applies
            // only when it is empty. For example, an empty user value with no global setting gives
            // "0" and the box starts unchecked; a user value of "1" checks the box whatever the
            // global setting says.
            string sNoSendFilesByDefault = Common.DornenoApp.User.GetUserVar("NOSENDFILESBYDEF", string.Empty);

            if (String.IsNullOrEmpty(sNoSendFilesByDefault))
            {
                sNoSendFilesByDefault = Common.DornenoApp.Config.GetGlobalVar("NOSENDFILESBYDEF", "0");
            }
            if (!Page.IsPostBack)
            {
                chkLinkFiles.Checked = (String.Compare(sNoSendFilesByDefault, "1") == 0);
            }

            // The handler calls the function registered by AddClientScript with the chosen option,
            // whose id attribute holds that template's sender address.
            ddlMailings.Attributes.Add("onchange", "setSubjectAndReplyEmail(this.options[this.selectedIndex]);");
            ddlMailings.Attributes.Add("size", "1"); //for FF only 1 element should be shown in list. What makes this look like a dropdown-list again...

            AddMailingsToControl();
            AddClientScript();

        }

        /// <summary>
        /// Rebuilds the mailing list from the template rows and keeps each row's sender address in
        /// its option's id attribute for the client script.
        /// </summary>
        private void AddMailingsToControl()
        {
            string sItemKey = string.Empty;
            string sSubject = string.Empty;
            string sEmail1 = string.Empty;

            ListItem oListItem;
            // The list is built again on each load, as view state keeps no option ids (the sender
            // addresses); on postback the chosen mailing stays selected.
            string sSelectedMailing = ddlMailings.SelectedValue;
            ddlMailings.Items.Clear();
            foreach (DataRow drMailing in m_dsMailings.Tables[0].Rows)
            {
                sItemKey = DornenoGlobal.ConvertNullAndTrim(drMailing["ITEM_KEY"]);
                sSubject = DornenoGlobal.ConvertNullAndTrim(drMailing["TEXT1"]);
                sEmail1 = DornenoGlobal.ConvertNullAndTrim(drMailing["EMAIL1"]);

                // A row is listed only if both its key and its subject are non-empty after
                // trimming; the sender address may be empty.
                if (sItemKey.Length > 0 && sSubject.Length > 0)
                {
                    oListItem = new ListItem(sSubject, sItemKey);
                    oListItem.Attributes.Add("id", sEmail1);

                    ddlMailings.Items.Add(oListItem);

                    // On a first request the first option added is selected and prefills the
                    // subject and sender address; later rows leave them unchanged.
                    if (ddlMailings.Items.Count == 1 && !Page.IsPostBack)
                    {
                        ddlMailings.SelectedIndex = 0;
                        txtSubject.Text = sSubject;
                        txtSenderAddress.Text = sEmail1;
                    }
                }
            }
            // The saved value is restored only if that mailing is still in the rebuilt list;
            // otherwise no saved selection is applied.
            if (Page.IsPostBack && ddlMailings.Items.FindByValue(sSelectedMailing) != null)
            {
                ddlMailings.SelectedValue = sSelectedMailing;
            }
        }

        /// <summary>
        /// Adds the client script
        /// </summary>
        private void AddClientScript()
        {
            // Builds setSubjectAndReplyEmail, which copies the option's text into the subject box
            // and its id into the sender address box. The boxes are found by their ClientIDs,
            // passed through JSEncodeQuoted, and each box is written only if it is found.
            string strScript = string.Empty;

            strScript += "function setSubjectAndReplyEmail(selectedElement) { \r\n";
            strScript += "  var sSubject = selectedElement.text; \r\n";
            strScript += "  var sEmailAddress = selectedElement.id; \r\n";
            strScript += "  var txtSubject = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(txtSubject.ClientID) + "); \r\n";
            strScript += "  var txtSenderAddress = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(txtSenderAddress.ClientID) + "); \r\n";
            strScript += "  if (txtSubject && sSubject != null) { \r\n";
            strScript += "    txtSubject.value = sSubject; \r\n";
            strScript += "  } \r\n";
            strScript += "  if (txtSenderAddress && sEmailAddress != null) { \r\n";
            strScript += "    txtSenderAddress.value = sEmailAddress; \r\n";
            strScript += "  } \r\n";
            strScript += "} \r\n";

            // Registered under the fixed key "setSubject" for this control's type, so the page
            // emits the block once even if this runs again.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "setSubject", strScript, true);
        }

        /// <summary>
        /// Gets the role dataset.
        /// </summary>
        /// <value>The role data set.</value>
        private DataSet RoleDataSet
        {
            get
            {
                // Once a non-null set is fetched it is reused. REPORT items (in any case) never
                // fetch roles, so every read for them returns null.
                if (m_dsRoles == null && m_di != null)
                {
                    if (String.Compare(m_di.ItemType, "REPORT", true /*case insensitive*/) != 0)
                    {
                        m_dsRoles = m_di.GetRoleDataSet();
                    }
                }

                return m_dsRoles;
            }
        }

        /// <summary>
        /// Shows the role selection step, by: 
        /// creating text;
        /// configuring the user control; 
        /// feeding the results of GetRoleDataSet of the item into the control
        /// </summary>
        private void ShowRoleSelectionStep()
        {
            try
            {
                bool bRoleSelectionStepVisible = false;

                // The step is shown only when the item's role set has a ROLE table with at least
                // one row.
                if (m_di != null
                    && RoleDataSet != null
                    && RoleDataSet.Tables["ROLE"] != null
                    && RoleDataSet.Tables["ROLE"].Rows.Count > 0)
                {
                    // Create text
                    lblRoleSelectionText.Text = Common.DornenoApp.LoadString("SENDHTMLMAIL_SELECT_ROLE");

                    // Configure the control
                    DornenoSelectRolesControl.WindowName = "SendHtmlMail";

                    // Fill the control
                    DornenoSelectRolesControl.RoleDataSet = RoleDataSet;
                    DornenoSelectRolesControl.SourceItemkey = m_sItemKey;
                    DornenoSelectRolesControl.AddItemsToRoleSelectionDropdown();

                    // opening popup causes the Role Selection dropdown list to be hidden behind the popup
                    DornenoSelectRolesControl.SelectRolesLink.HRef = "javascript:OpenAddressContactWindow('SelectRoleItems.aspx?SourceItem=" + m_di.ItemKey + "&WindowName=SendHtmlMail');";
                    DornenoSelectRolesControl.SelectRolesLink.Style.Add("color", "black");
                    DornenoSelectRolesControl.SelectRolesDropdown.Style.Add("width", "60%");
                    // A change stores the chosen value in the roles control's hidden input, then
                    // posts the page back.
                    DornenoSelectRolesControl.SelectRolesDropdown.Attributes.Add("onchange", "javascript:SetValueInHiddenVar('" + DornenoSelectRolesControl.SelectedRoleItemInput.ClientID + "',this.value);__doPostBack('ddlRoleSelectionOnChange');");

                    // Make rolestep visible
                    bRoleSelectionStepVisible = true;
                }

                // Do not show the Roleselection Step if there is no item to select a role for
                if (!bRoleSelectionStepVisible)
                {
                    trRoleSelectionStep.Visible = false;
                }
            }

            catch (Exception ex)
            {
                // Any failure while building the step is only written to the trace output and does
                // not stop the rest of the panel from being filled.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
