/*
 * Fills three linked lists for building an HTML template: item types, the profiles of the selected
 * type, and the fields of the selected profile, plus a prefix button bar. Each Page_Load rebuilds
 * all of them from SelectedProfileType and SelectedProfile, which ProcessPagePostBack first
 * refreshes from the posted drop-down values, so the loads must run after that step. When the
 * stored profile belongs to a different type than the one selected, the default profile of the
 * selected type replaces it. The chosen prefix lives in session state, while the other selections
 * return only with the posted form.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Security.Application;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Web control listing item types, item profiles and profile fields
    /// that can be inserted into an HTML template.
    /// </summary>
    public class GaltaNiaProfile : System.Web.UI.UserControl
    {
        /// <summary>
        /// The item itemtypes.
        /// </summary>
        private string m_sSelectedProfileType = String.Empty;
        /// <summary>
        /// The item profiles.
        /// </summary>
        private String m_sSelectedProfile = String.Empty;
        /// <summary>
        /// The item profile fields.
        /// </summary>
        private String m_sSelectedField = String.Empty;
        /// <summary>
        /// The parent control (place to put back the field in)
        /// </summary>
        private String m_sParentControlID = String.Empty;

        /// <summary>
        /// Created only when the query string carries an item key; while it is null, ADDRESS and
        /// CONTACT are offered as extra item types.
        /// </summary>
        private GaltaNiaHtmlTemplate m_diTemplate;

        protected Button cmbInsert;
        protected Literal litItemProfileType;
        protected DropDownList ddlProfileTypes;
        protected Literal litItemProfile;
        protected DropDownList ddlProfiles;
        protected Literal litItemProfileField;
        protected DornenoButtonBar bbItemProfile;
        protected ListBox lbFields;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                ProcessPagePostBack();
            }

            string sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
            if (sItemKey.Length > 0)
            {
                m_diTemplate = new GaltaNiaHtmlTemplate(sItemKey, Common.DornenoApp);
            }

            if (String.Compare(DornenoProfile.GetItemProfileType(SelectedProfile, Common.DornenoApp), SelectedProfileType) != 0)
                // this is special, in the edit form screen, there is a profile for both the document as the folder
                // if there is a previous selected procedure but we are looking for the other type, take that profile instead.
            {
                SelectedProfile = DornenoProfile.GetDefaultProfileByType(SelectedProfileType);
            }

            // These run in dependency order: the profiles need the final SelectedProfileType, and
            // the fields need the final SelectedProfile.
            SetLanguageCaptions();
            LoadItemProfileTypes();
            LoadItemProfiles();
            LoadItemProfileFields();
            LoadButtonBar();
        }

        /// <summary>
        /// Toggles the prefix: clicking the selected button clears SelectedPrefix, clicking another
        /// stores its value, and the bar is rebuilt so the highlight follows.
        /// </summary>
        protected void bbItemProfile_OnButtonMenuClick(object sender, MenuEventArgs e)
        {
            if (e.Item.Selected == true)
            {
                e.Item.Selected = false;
                SelectedPrefix = string.Empty;
            }
            else
            {
                e.Item.Selected = true;
                SelectedPrefix = e.Item.Value;
            }

            LoadButtonBar();
        }

        public String SelectedProfileType
        {
            get
            {
                // An empty type falls back to DOCUMENT, so the getter never returns an empty
                // string.
                if (m_sSelectedProfileType.Length == 0)
                {
                    m_sSelectedProfileType = "DOCUMENT";
                }
                return m_sSelectedProfileType;
            }

            set
            {
                m_sSelectedProfileType = value;
            }
        }

        public String SelectedProfile
        {
            get
            {
                // Resolved from the default profile of the current type and then kept in the
                // field, so a later type change does not update it by itself; Page_Load compares
                // the two for that reason.
                if (m_sSelectedProfile.Length == 0)
                {
                    m_sSelectedProfile = DornenoProfile.GetDefaultProfileByType(SelectedProfileType);
                }

                return m_sSelectedProfile;
            }

            set
            {
                m_sSelectedProfile = value;
            }

        }

        public String ParentControlID
        {
            get
            {
                return m_sParentControlID;
            }

            set
            {
                m_sParentControlID = value;
            }

        }

        public ListBox FieldList
        {
            get
            {
                return lbFields;
            }
        }

        private string SelectedPrefix
        {
            get
            {
                // Kept in the session under a fixed key. The getter returns null when nothing is
                // stored yet and empty when there is no session; the setter does nothing without a
                // session.
                if (HttpContext.Current.Session != null)
                {
                    return (string) HttpContext.Current.Session["HTMLMAIL_SELECTED_PREFIX"];
                }

                return string.Empty;
            }
            set
            {
                if (HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session["HTMLMAIL_SELECTED_PREFIX"] = value;
                }
            }
        }

        public string ParentIDScript
        {
            get
            {
                // The parent ID is JavaScript-encoded before it is placed in the script, so page
                // script can read it from sParentID.
                return
                    "<script language=\"javascript\" type=\"text/javascript\">" +
                    "var sParentID = " + DornenoGlobal.JSEncodeQuoted(ParentControlID) + ";" + // no content, must be closed
                    "</script>";
            }
        }

        private void ProcessPagePostBack()
        {
            // The part ID, with client separators swapped for ID separators, limits the scan to
            // keys posted from this control.
            string sPartID = this.ClientID.Replace(ClientIDSeparator, IdSeparator);

            foreach (string sPostbackKey in this.Request.Params.AllKeys)
                if (sPostbackKey != null && sPostbackKey.Contains(sPartID))
                {
                    // Posted names use '$' where client IDs use '_', so each drop-down's ClientID
                    // is converted before comparing; for example ctl00_prof_ddlProfiles matches
                    // the key ctl00$prof$ddlProfiles.
                    if (String.Compare(sPostbackKey, 
                        ddlProfileTypes.ClientID.Replace("_", "$")) == 0)
                    {
                        SelectedProfileType = this.Request.Params[sPostbackKey];
                    }
                    else if (String.Compare(sPostbackKey, 
                        ddlProfiles.ClientID.Replace("_", "$")) == 0)
                    {
                        SelectedProfile = this.Request.Params[sPostbackKey];
                    }
                }
        }

        /// <summary>
        /// Set the language specific captions on the items.
        /// </summary>
        private void SetLanguageCaptions()
        {
            try
            {
                // A missing resource makes ToString throw; the exception is traced and every
                // caption after it is left unset.
                this.litItemProfileType.Text = this.GetGlobalResourceObject("SydaFen", "HtmlMail_SelItemProfileType").ToString();
                this.litItemProfile.Text = this.GetGlobalResourceObject("SydaFen", "HtmlMail_SelItemProfile").ToString();
                this.litItemProfileField.Text = this.GetGlobalResourceObject("SydaFen", "HtmlMail_SelItemProfileField").ToString();
                this.cmbInsert.ToolTip = this.GetGlobalResourceObject("SydaFen", "HtmlMail_Insert").ToString();
                this.lbFields.ToolTip = this.GetGlobalResourceObject("SydaFen", "HtmlMail_FieldsList").ToString();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        private void LoadItemProfileTypes()
        {
            string sItemTypes = Common.DornenoApp.FileMainItemTypes;
            // Without a template, or when the template does not use the main item address, ADDRESS
            // and CONTACT are added to the pipe-separated type list.
            if (m_diTemplate == null || !m_diTemplate.UseMainItemAddress)
            {
                DornenoGlobal.AddStringToList(ref sItemTypes, "ADDRESS", "|");
                DornenoGlobal.AddStringToList(ref sItemTypes, "CONTACT", "|");
            }

            string[] sItemList = sItemTypes.Split('|');
            string sSingular = string.Empty;

            ListItem lItem;
            int iIndex = 0;
            ddlProfileTypes.Items.Clear();
            for (int iCnt = 0; iCnt < sItemList.Length; iCnt++)
            {
                sSingular = Common.DornenoApp.GetDornenoStringFromTable("ITEMTYPE", sItemList[iCnt], "SINGULAR");
                // Ampersands are stripped before the first letter is upper-cased; types whose
                // singular name comes back empty are left out of the list.
                sSingular = DornenoGlobal.FirstUpper(sSingular.Replace("&", ""));
                if (!string.IsNullOrEmpty(sSingular))
                {
                    lItem = new ListItem(sSingular, sItemList[iCnt]);
                    ddlProfileTypes.Items.Add(lItem);
                    // The index counts only added entries. If the list splits into DOCUMENT,
                    // FOLDER and ADDRESS, all named, and the selected type is FOLDER, iIndex
                    // becomes 1; if DOCUMENT had no name, FOLDER would be at 0.
                    if (String.Compare(sItemList[iCnt], SelectedProfileType) == 0)
                    {
                        iIndex = ddlProfileTypes.Items.Count - 1;
                    }
                }
            }

            // With no match iIndex stays 0, so the first listed type appears selected while
            // SelectedProfileType is unchanged.
            ddlProfileTypes.SelectedIndex = iIndex;
        }

        private void LoadItemProfiles()
        {
            DataTable dtProfiles = null;
            int iSelectedIndex = -1;

            try
            {
                ddlProfiles.Items.Clear();
                dtProfiles = new ItemProfile(Common.DornenoApp).GetProfiles(SelectedProfileType, true);

                if (dtProfiles != null && dtProfiles.Rows.Count > 0)
                {
                    for (int iCnt = 0; iCnt < dtProfiles.Rows.Count; iCnt++)
                    {
                        DataRow drItemProfile = dtProfiles.Rows[iCnt];
                        string sProfileName = DornenoGlobal.ConvertNullAndTrim(drItemProfile["PROFILE_NAME"]);
                        string sItemKey = DornenoGlobal.ConvertNullAndTrim(drItemProfile["ITEMPROFILE_KEY"]);

                        // Rows lacking either a key or a profile name are skipped, and the
                        // selected profile is matched by key, not by name.
                        if (sItemKey.Length > 0 && sProfileName.Length > 0)
                        {
                            ListItem liItemProfile = new ListItem(sProfileName, sItemKey);
                            ddlProfiles.Items.Add(liItemProfile);

                            if (String.Compare(sItemKey, SelectedProfile) == 0)
                            {
                                iSelectedIndex = ddlProfiles.Items.Count - 1;
                            }
                        }
                    }
                    // If the selected profile is not among the rows, the index stays -1 and no
                    // entry is selected; with no rows the selection is not set at all.
                    ddlProfiles.SelectedIndex = iSelectedIndex;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        private void LoadItemProfileFields()
        {
            try
            {
                // Load runs before the list is cleared, so if it throws, the list keeps whatever
                // items it held and the exception is only traced.
                DornenoProfile dpItemProfile = new DornenoProfile(Common.DornenoApp, SelectedProfile,
                    Dorneno.EvdaBex.DornenoProfile.ProfileType.Edit_Item_Profile);

                string sField = string.Empty;
                dpItemProfile.Load(true);
                // The list is cleared before any fields are added, so on a postback no older
                // entries remain.
                lbFields.Items.Clear();
                if (dpItemProfile.Count > 0)
                {
                    for (int iCnt = 0; iCnt < dpItemProfile.Count; iCnt++)
                    {
                        DornenoField dField = dpItemProfile[iCnt];
                        sField = DornenoGlobal.ConvertNullAndTrim(dField.Description);
                        if (sField.Length > 0)
                        {
                            // Entries read FIELD [Description], for example a field SUBJECT with
                            // description Subject shows as SUBJECT [Subject]; the item value is
                            // the bare field name.
                            sField = dField.Field + " [" + sField + "]";
                        }
                        else
                        {
                            sField = dField.Field;
                        }
                        ListItem lField = new ListItem(sField, dField.Field);
                        lbFields.Items.Add(lField);
                    }
                }
                // The memo field is appended after all profile fields, and only when it is shown
                // in the form; its description is not trimmed, unlike the others.
                if (dpItemProfile.MemoField.ShowInForm)
                {
                    sField = dpItemProfile.MemoField.Description.Length > 0 ?
                        dpItemProfile.MemoField.Field + " [" + dpItemProfile.MemoField.Description + "]" :
                        dpItemProfile.MemoField.Field;
                    ListItem lField = new ListItem(sField, dpItemProfile.MemoField.Field);
                    lbFields.Items.Add(lField);
                }

                // Double-clicking a field calls the page's InsertElement script function.
                lbFields.Attributes.Add("onDblClick", "InsertElement()");

            }
            catch (Exception e)
            {
               System.Diagnostics.Trace.WriteLine(e);
            }
        }

        private void LoadButtonBar()
        {
            if (bbItemProfile != null)
            {
                // The bar is cleared first because it is rebuilt on every load and on every button
                // click.
                bbItemProfile.ClearButtons();

                App oApp = CommonShared.DornenoApp;

                // Each button is marked selected when it matches SelectedPrefix, and its client
                // script sets the prefix to empty if it is already chosen or to its own code
                // otherwise, matching the server-side toggle.
                bbItemProfile.AddButton(string.Empty, "AU", "~/images/htmle_au.gif", (string.Compare(SelectedPrefix, "AU") == 0),
                    string.Empty, (string.Compare(SelectedPrefix, "AU") == 0) ? "SetAdditionalPrefix('')" : "SetAdditionalPrefix('AU')", true,
                    false);

                bbItemProfile.AddButton(string.Empty, "FU", "~/images/htmle_fu.gif", (string.Compare(SelectedPrefix, "FU") == 0),
                    string.Empty, (string.Compare(SelectedPrefix, "FU") == 0) ? "SetAdditionalPrefix('')" : "SetAdditionalPrefix('FU')", true,
                    false);

                bbItemProfile.AddButton(string.Empty, "SPACE", "~/images/htmle_space.gif", (string.Compare(SelectedPrefix, "SPACE") == 0),
                    string.Empty, (string.Compare(SelectedPrefix, "SPACE") == 0) ? "SetAdditionalPrefix('')" : "SetAdditionalPrefix('SPACE')", true,
                    false);
            }
        }
    }
}
