/*
 * Lets the user pick a template, enter a description and set version management, then raises
 * OnMergeClick with the chosen template key or OnCancelClick. On the first request it fills the
 * template list, either with templates tied to the main item's workflow action or with those of
 * the book. It also reads the file profile to set the description label, whether the description
 * is mandatory, and whether the checkbox can be edited. On a postback, ProcessPagePostback reads
 * the raw form values before OnMergeClick fires. The application object and the main item are each
 * looked up once and then cached in fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public partial class DornenoNewFileControl : System.Web.UI.UserControl
    {
        private string m_sBookKey = string.Empty;
        private string m_sTemplateKey = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sMainItemKey = string.Empty;
        private bool m_bUseVersionManagement = false;
        private bool m_bOnlyLinkedToBook = false;
        /// <summary>
        /// Cached main item, loaded on the first read of MainItem when MainItemKey is not empty.
        /// </summary>
        private IGaltaNia m_diItem = null;
        /// <summary>
        /// Cached application object, filled on the first read of the DornenoApp property.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = null;
        /// <summary>
        /// Set only by InitControlsFromProfile, so it stays false on postbacks, where the profile
        /// is not read.
        /// </summary>
        private bool m_bFileDescriptionMandatory = false;

        /// <summary>
        /// Passes the selected template key to subscribers in place of EventArgs.
        /// </summary>
        public delegate void MergeClick(object sender, string sTemplateKey);
        public event MergeClick OnMergeClick;

        public delegate void CancelClick(object sender, EventArgs e);
        public event CancelClick OnCancelClick;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // The list is built only on the first request. UpdateComboList must run before
                // UpdateTextControls, because the OK button's visibility depends on how many items
                // the list holds.
                UpdateComboList();
            }
            UpdateTextControls();
            UpdateValues();
        }

        private void dbb_ButtonMenuClick(object sender, MenuEventArgs e)
        {
            // Only the values "OK" and "CANCEL" are handled; any other menu value does nothing.
            switch (e.Item.Value)
            {
                case "OK":
                    {
                        // Runs before the event so that TemplateKey returns the template posted by
                        // the form, not the one from the main item.
                        ProcessPagePostback();

                        if (OnMergeClick != null)
                        {
                            OnMergeClick(sender, TemplateKey);
                        }
                    }
                    break;
                case "CANCEL":
                    {
                        if (OnCancelClick != null)
                        {
                            OnCancelClick(sender, e);
                        }
                    }
                    break;
            }
        }

        // This function processes the parameters from page post back:
        // the template key, the description and the version management setting
        //
        private void ProcessPagePostback()
        {
            try
            {
                // The form field is looked up by the control's name, built from ClientID by
                // swapping ClientIDSeparator for IdSeparator. The posted value is read directly,
                // not the control's server-side state.
                m_sTemplateKey = DornenoGlobal.ConvertNullAndTrim(Request.Params[ddlTemplates.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)]);
                m_sDescription = DornenoGlobal.ConvertNullAndTrim(Request.Params[tbDescription.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)]);
                // The hidden field holds "1" or "0"; UpdateValues seeds it on the first request.
                m_bUseVersionManagement = DornenoGlobal.ConvertNullToBool(hdnVersionManagement.Value);
            }
            catch (Exception exc)
            {
                // Errors are traced and swallowed, so any field not yet read keeps its earlier
                // value.
                Trace.WriteLine(exc);
            }
        }

        private void UpdateValues()
        {
            // Runs on every load and takes the configuration setting, so a value set through
            // UseVersionManagement before load is replaced.
            m_bUseVersionManagement = DornenoApp.Config.UseVersionManagement;

            chkVersionManagement.Checked = m_bUseVersionManagement;
            tbDescription.Text = Description;
            if (!this.Page.IsPostBack)
            {
                // Seeded only on the first request; on postbacks it keeps the posted value that
                // ProcessPagePostback reads.
                this.hdnVersionManagement.Value = this.chkVersionManagement.Checked ? "1" : "0";
            }
        }

        private void UpdateComboList()
        {
            //fill the combobox ddlTemplates
            //
            System.Data.DataSet dsTemplates = new System.Data.DataSet();
            // With an empty BookKey nothing is added at all, not even the "no allowed templates"
            // entry below.
            if (BookKey.Length > 0)
            {
                GaltaNiaTemplate diTmpBookTemplate = new GaltaNiaTemplate();
                diTmpBookTemplate.Application = DornenoApp;

                // In linked mode BookKey is not passed; the templates are filtered by the action
                // code instead. The code stays empty unless the main item is a workflow link
                // instance.
                if (ShowOnlyLinkedToBook)
                {
                    string sActionCode = string.Empty;
                    if (MainItem is IGaltaNiaWFLinkInstance)
                    {
                        sActionCode = diTmpBookTemplate.Application.WorkFlow.GetActionCodeForLink(MainItemKey);
                    }
                    dsTemplates = diTmpBookTemplate.GetTemplates(string.Empty, string.Empty, string.Empty,
                                                                 string.Empty, true, false, true,
                                                                 string.Empty, sActionCode);
                }
                else
                {
                    dsTemplates = diTmpBookTemplate.GetTemplates(this.BookKey, false);
                }

                if (dsTemplates != null && dsTemplates.Tables.Count > 0 && dsTemplates.Tables[0].Rows.Count > 0)
                {
                    string sName = string.Empty;
                    string sKey = string.Empty;

                    // Rows with an empty name or key are skipped, and a failing row is traced and
                    // skipped. The row whose key equals TemplateKey becomes selected; if several
                    // match, the last one wins.
                    for (int iRow = 0; iRow < dsTemplates.Tables[0].Rows.Count; iRow++)
                    {
                        try
                        {
                            sName = DornenoGlobal.ConvertNullAndTrim(dsTemplates.Tables[0].Rows[iRow]["TEXT1"]);
                            sKey = DornenoGlobal.ConvertNullAndTrim(dsTemplates.Tables[0].Rows[iRow]["ITEM_KEY"]);
                            if (sName.Length > 0 && sKey.Length > 0)
                            {
                                ddlTemplates.Items.Add(new ListItem(sName, sKey));
                                if (string.Compare(sKey, TemplateKey) == 0)
                                {
                                    ddlTemplates.SelectedIndex = (ddlTemplates.Items.Count - 1);
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            Trace.Write(exc.ToString());
                        }
                    }
                }

                if (ddlTemplates.Items.Count == 0)
                {
                    // The placeholder has the one-space value " " and the list is disabled, so no
                    // real template can be chosen.
                    ddlTemplates.Items.Add(new ListItem(DornenoApp.LoadString("NO_ALLOWED_TEMPLATES"), " "));
                    ddlTemplates.SelectedIndex = 0;
                    ddlTemplates.Enabled = false;
                }
            }
        }

        private void UpdateTextControls()
        {

            lblTemplates.Text = this.DornenoApp.LoadString("SELECT_TEMPLATE");
            lblDescription.Text = this.DornenoApp.LoadString("ENTER_DESCRIPTION");
            lblVersionManagement.Text = this.DornenoApp.LoadString("USE_VERSIONMANAGEMENT");
            btnOk.Text = this.DornenoApp.LoadString("EDITFORMBUTTON_OK");
            // OK is hidden when the list holds a single item whose value is at most one character
            // long, as the placeholder " " is. For example, one template with key "T12" (length 3)
            // leaves the button visible.
            btnOk.Visible = ddlTemplates.Items.Count != 1 || ddlTemplates.Items[0].Value.Length > 1;
            if (btnOk.Visible)
            {
                // Calls the page's SetButtonBusy script with the localized busy text, quoted for
                // JavaScript.
                btnOk.Attributes.Add("onclick", string.Format("SetButtonBusy(this,{0})", DornenoGlobal.JSEncodeQuoted(this.DornenoApp.LoadString("BUSY"))));
            }
            if (!this.Page.IsPostBack)
            {
                // The profile is read only on the first request, so the mandatory flag and the
                // label are set then.
                InitControlsFromProfile();
            }
        }

        private void InitControlsFromProfile()
        {
            string m_labelText = string.Empty;
            bool readOnly_VersionManagement = false;
            // Uses the m_App field directly, not the DornenoApp property; by the time this runs
            // the property has already been read during the same load, so the field is set.
            DornenoProfile profile = new DornenoProfile(m_App, "TIFFDEF", DornenoProfile.ProfileType.File); //TIFFDEF
            // If the profile does not load, the checkbox stays enabled and the description is not
            // mandatory.
            if (profile != null && profile.ProfileLoaded() == true)
            {
                DornenoField descrField = profile.FindField("TEXT1");
                if (descrField != null)
                {
                    m_bFileDescriptionMandatory = descrField.Mandatory;
                    m_labelText = descrField.Description;
                }

                // The read-only flag of the "BOL9" profile field decides whether the version
                // management checkbox can be changed.
                DornenoField versionManagement = profile.FindField("BOL9");
                if (versionManagement != null)
                {
                    readOnly_VersionManagement = versionManagement.ReadOnly;
                }
            }

            this.chkVersionManagement.Enabled = !readOnly_VersionManagement; 

            // Replaces the localized label set in UpdateTextControls with the profile field's
            // description, adding " *" when the field is mandatory.
            this.lblDescription.Text = DornenoGlobal.HtmlEncode(m_labelText) + (m_bFileDescriptionMandatory ? " *" : string.Empty);
        }

        // Public Properties
        public string BookKey
        {
            get
            {
                return m_sBookKey;
            }
            set
            {
                m_sBookKey = value;
            }
        }
        /// <summary>
        /// When no key has been set or posted, the getter looks up the main item and caches its
        /// LetterTemplateKey. If the lookup fails, the error is traced and the current value is
        /// returned.
        /// </summary>
        public string TemplateKey
        {
            get
            {
                try
                {
                    if (m_sTemplateKey == null || m_sTemplateKey.Length == 0)
                    {
                        IGaltaNia itemCurrent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(MainItemKey, this.DornenoApp);
                        if (itemCurrent != null && itemCurrent.Exists)
                        {
                            m_sTemplateKey = itemCurrent.LetterTemplateKey;
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.Write(exc.ToString());
                }

                return m_sTemplateKey;
            }
            set
            {
                m_sTemplateKey = value;
            }
        }
        public string Description
        {
            get
            {
                return m_sDescription;
            }
            set
            {
                m_sDescription = value;
            }
        }
        public bool UseVersionManagement
        {
            get
            {
                return m_bUseVersionManagement;
            }
            set
            {
                m_bUseVersionManagement = value;
            }
        }
        public string MainItemKey
        {
            get
            {
                return m_sMainItemKey;
            }
            set
            {
                m_sMainItemKey = value;
            }
        }
        public bool ShowOnlyLinkedToBook
        {
            get
            {
                return m_bOnlyLinkedToBook;
            }
            set
            {
                m_bOnlyLinkedToBook = value;
            }
        }
        /// <summary>
        /// Stays null when MainItemKey is empty. A null lookup result is not cached, so the lookup
        /// is retried on the next read.
        /// </summary>
        private IGaltaNia MainItem
        {
            get
            {
                if (m_diItem == null && MainItemKey.Length > 0)
                {
                    m_diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(MainItemKey, this.DornenoApp);
                }

                return m_diItem;
            }
        }
        private Dorneno.DornenoApp.App DornenoApp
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
        /// Does the same as the menu's "OK" item: it reads the posted values, then raises
        /// OnMergeClick.
        /// </summary>
        protected void btnOk_Click(object sender, EventArgs e)
        {
            ProcessPagePostback();

            if (this.OnMergeClick != null)
            {
                this.OnMergeClick(sender, TemplateKey);
            }
        }

        /// <summary>
        /// Only meaningful on the first request, as it is set from the profile only then.
        /// </summary>
        public bool FileDescriptionMandatory
        {
            get
            {
                return m_bFileDescriptionMandatory;
            }
        }

        /// <summary>
        /// Taken from the ShowIgnoreMessage configuration setting.
        /// </summary>
        public bool UserCanCanelValidation
        {
            get
            {
                return DornenoApp.Config.ShowIgnoreMessage;
            }
        }

        public string FileDescriptionMandatoryMsg
        {
            get
            {
                // Quoted for JavaScript so the page can put it straight into script.
                return DornenoGlobal.JSEncodeQuoted(this.DornenoApp.LoadString("JOINNOWFILEDESCMANDATORYMSG"));
            }
        }
    }
}
