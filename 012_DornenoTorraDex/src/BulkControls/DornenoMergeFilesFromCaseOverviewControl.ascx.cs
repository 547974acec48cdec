/*
 * Lets the user pick a document type and a template for creating files in bulk from a case
 * overview, and shows an edit form once a type is chosen. Page_Init points the edit form at
 * ItemKey with its merge layout. Page_Load then rebuilds the type list, the template list and the
 * edit form, in that order, because the last two read SelectedDocumentType, which parses the type
 * list's current value. The chosen type name is stored per report in the user's app status and
 * used to preselect that type on a first request; a remembered template is read the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoMergeFilesFromCaseOverviewControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Names of the app-status entries, kept under the report key with index 0, that hold the
        /// remembered document type and template.
        /// </summary>
        const string SELECTEDDOCUMENTTYPE = "SELECTEDDOCUMENTTYPE";
        const string SELECTEDTEMPLATE = "SELECTEDTEMPLATE";

        private string m_sReportKey = string.Empty;

        private string m_sItemKey = string.Empty;

        private App m_App = null;

        #region Private properties

        /// <summary>
        /// Caches Common.DornenoApp on first read so later reads in this control reuse the same
        /// reference.
        /// </summary>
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

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            this.LoadResources();

            this.LoadDocumentTypes();
            this.LoadTemplates();

            this.LoadEditForm();
        }

        private void LoadEditForm()
        {
            try
            {
                if (SelectedDocumentType != null)
                {
                    // The type's first profile is used; an empty profile list throws, and the
                    // catch only traces it, skipping the remaining steps.
                    string profile = SelectedDocumentType.Profiles[0];

                    string recordKey = DornenoApp.Item.GetItemParent(ItemKey);
                    // Registers that profile with the user for the parent record of ItemKey,
                    // within the configured root exclusive document book key.
                    DornenoApp.User.SetUserBookItemProfile(recordKey, profile, DornenoApp.Config.ZtcRootExclusiveDocumentBookKey);

                    MainEditForm.Item.DisplayContext["GroupLabel"] = SelectedDocumentType.Name;
                    MainEditForm.Visible = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private void LoadTemplates()
        {
            // Saved before the list is cleared, because clearing discards the posted selection
            // that is matched again below.
            string sPostedTemplate = this.ddlTemplates.SelectedValue;
            this.ddlTemplates.Items.Clear();
            // This entry is what remains when no document type is selected or the
            // remembered-template lookup fails.
            this.ddlTemplates.Items.Add(this.DornenoApp.LoadString("BULK_ACTION_SELECTDOCTYPEFIRST"));

            try
            {
                if (this.SelectedDocumentType != null)
                {
                    string sSelectedTemplate = this.DornenoApp.User.GetAppStatus(this.m_sReportKey, 0, SELECTEDTEMPLATE);

                    this.ddlTemplates.Items.Clear();
                    this.ddlTemplates.Items.Add(this.DornenoApp.LoadString("BULK_ACTION_SELECTTEMPLATE"));

                    // Get the templates
                    GaltaNiaTemplate itemTemplates = new GaltaNiaTemplate();
                    itemTemplates.Application = this.DornenoApp;

                    // Templates come from the type's first book key, limited by the pipe-separated
                    // extension list ".DOT|.MSG".
                    DataSet dsTemplates = itemTemplates.GetTemplates(SelectedDocumentType.BookKeys[0], string.Empty, string.Empty, string.Empty, true, false, false, ".DOT|.MSG", string.Empty);

                    #region Convert the dataset into a dropdownlist

                    if (dsTemplates != null && dsTemplates.Tables.Count > 0)
                    {
                        // Add the templates to the list
                        foreach (DataRow dr in dsTemplates.Tables[0].Rows)
                        {
                            // The per-row try keeps one faulty row from dropping the rest of the
                            // list.
                            try
                            {
                                string sText = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
                                string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);

                                if (sText.Length > 0 && sKey.Length > 0)
                                {
                                    this.ddlTemplates.Items.Add(new ListItem(sText, sKey));

                                    // The remembered template is restored only on the first load;
                                    // on postback, the user's posted choice is selected again.
                                    if ((!Page.IsPostBack && string.Compare(sKey, sSelectedTemplate, true) == 0)
                                        || (Page.IsPostBack && string.Compare(sKey, sPostedTemplate, true) == 0))
                                    {
                                        this.ddlTemplates.SelectedIndex = this.ddlTemplates.Items.Count - 1;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Trace.Write(ex);
                            }
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            // On a first request with nothing matched, the leading placeholder becomes the
            // selection.
            if (!this.Page.IsPostBack && this.ddlTemplates.SelectedIndex < 0)
            {
                this.ddlTemplates.SelectedIndex = 0;
            }
        }

        private void LoadDocumentTypes()
        {
            // AutoPostBack makes a new type choice post back at once, so the templates and edit
            // form reload for it.
            this.ddlDocTypes.AutoPostBack = true;
            string sPostedDocType = this.ddlDocTypes.SelectedValue;
            this.ddlDocTypes.Items.Clear();
            this.ddlDocTypes.Items.Add(this.DornenoApp.LoadString("BULK_ACTION_NODOCTYPES"));

            try
            {
                string sSelectedDocumentType = this.DornenoApp.User.GetAppStatus(this.m_sReportKey, 0, SELECTEDDOCUMENTTYPE);
                int selectedIndex = -1;

                Dorneno.DornenoRpt.DornenoRpt DornenoReport = new Dorneno.DornenoRpt.DornenoRpt(this.DornenoApp);
                DornenoReport.FromKey(this.ReportKey);

                List<Dorneno.DornenoRpt.DocumentTypeDetails> dts = DornenoReport.Query.GetDocumentTypes(false);

                if (dts.Count > 0)
                {
                    this.ddlDocTypes.Items.Clear();
                    this.ddlDocTypes.Items.Add(this.DornenoApp.LoadString("BULK_ACTION_SELECTDOCTYPE"));

                    foreach (Dorneno.DornenoRpt.DocumentTypeDetails det in dts)
                    {
                        // Each entry's value is the JSON form of its details, which
                        // SelectedDocumentType parses back.
                        this.ddlDocTypes.Items.Add(new ListItem(det.Name, det.ToJson()));

                        // SelectedDocumentType reads the list's current selection, so inside this
                        // loop it can reflect a selection made in an earlier pass; once it parses
                        // a value, it keeps that value for the rest of the request.
                        if (this.SelectedDocumentType != null && string.Compare(this.SelectedDocumentType.Name, det.Name, true) == 0)
                        {
                            this.ddlDocTypes.SelectedIndex = this.ddlDocTypes.Items.Count - 1;
                        }

                        // On postback, the entry whose JSON exactly matches the posted value is
                        // selected again.
                        if (this.IsPostBack && string.CompareOrdinal(det.ToJson(), sPostedDocType) == 0)
                        {
                            this.ddlDocTypes.SelectedIndex = this.ddlDocTypes.Items.Count - 1;
                        }

                        if (string.Compare(det.Name, sSelectedDocumentType, true) == 0)
                        {
                            selectedIndex = this.ddlDocTypes.Items.Count - 1;
                        }
                    }

                    // Index 0 is the placeholder, so only a match on a real entry counts, and it
                    // applies only on the first request with nothing else selected. Example: a
                    // remembered name that matches the third type gives selectedIndex 3.
                    if (selectedIndex > 0)
                    {
                        if (this.ddlDocTypes.SelectedIndex <= 0 && !this.IsPostBack)
                        {
                            this.ddlDocTypes.SelectedIndex = selectedIndex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            if (this.SelectedDocumentType == null)
            {
                // Select the first one
                this.ddlDocTypes.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Holds the parsed type for the current request and starts as null for each new control
        /// instance.
        /// </summary>
        private DocumentTypeDetails m_SelectedDocumentType = null;
        private DocumentTypeDetails SelectedDocumentType
        {
            get
            {
                try
                {
                    // Parsing happens only while nothing is cached and the value is neither empty
                    // nor a placeholder.
                    if (m_SelectedDocumentType == null
                        && !string.IsNullOrEmpty(this.ddlDocTypes.SelectedValue)
                        && !IsPlaceholderText(this.ddlDocTypes.SelectedValue))
                    {
                        m_SelectedDocumentType = DocumentTypeDetails.FromJson(this.ddlDocTypes.SelectedValue);

                        if (m_SelectedDocumentType != null)
                        {
                            // Reading this property also saves the type name, which
                            // LoadDocumentTypes uses to preselect the type on a later first
                            // request.
                            this.DornenoApp.User.SetAppStatus(this.m_sReportKey, 0, SELECTEDDOCUMENTTYPE, m_SelectedDocumentType.Name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }

                return m_SelectedDocumentType;
            }
        }

        private bool IsPlaceholderText(string sSelectedValue)
        {
            // A value that starts with "[" and ends with "]" is treated as a placeholder and never
            // handed to FromJson.
            return sSelectedValue.StartsWith("[") && sSelectedValue.EndsWith("]");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");

            // ItemKey must be assigned before Init so the edit form receives it here, ahead of
            // LoadEditForm using MainEditForm.Item during Load.
            MainEditForm.ItemKey = ItemKey;
            MainEditForm.Layout = EditForm.EditFormLayout.MergeFilesFromCaseOverviewBulkItem;
            MainEditForm.WindowName = "BulkWindow";
        }

        private void LoadResources()
        {
            this.btnMerge.Text = this.DornenoApp.LoadString("BULK_ACTION_CREATEFILES");
            this.lblDocType.InnerText = EvdaBex.DornenoGlobal.FirstUpper(this.DornenoApp.LoadString("DOCUMENTTYPE"));
            this.lblTemplate.InnerText = this.DornenoApp.LoadString("REPORT_TEMPLATE");
        }

        #endregion

        #region Public properties

        public string ReportKey
        {
            get
            {
                return this.m_sReportKey;
            }
            set
            {
                this.m_sReportKey = value;
            }
        }

        public string ItemKey
        {
            get
            {
                return this.m_sItemKey;
            }
            set
            {
                this.m_sItemKey = value;
            }
        }

        #endregion
    }
}
