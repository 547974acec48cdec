/*
 * Builds the edit form for one item as a scrolling div that holds a single table. The table gets
 * status messages, optional JoinNow, hierarchy, salutation and address-role rows, one row per
 * visible profile field, and a right-hand cell for active workflow handlers or a file drop zone.
 * Page_Init registers scripts and creates the dropdowns that later steps expect. Page_Load calls
 * LoadItemGrid, which fills m_dicEditFormFields and m_dicPostalCodeFields through AddField, and
 * Page_PreRender then reads those dictionaries and controls to write postal-code targets and
 * drop-zone script. Commit reuses the same field controls to push values back into the item and
 * raises the before and after commit events around Item.Commit.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Diagnostics;
using System.Text;
using AjaxControlToolkit;
using JoinNow.Entities;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// This is the base user control to display the edit form of an item
    /// </summary>
    public class EditFormGrid : System.Web.UI.UserControl
    {
        /// <summary>
        /// The item being edited, assigned through the Item property. Page_Init already reads
        /// m_di.ItemKey, so Item must be set before the control reaches Init.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNia m_di;
        /// <summary>
        /// Key: profile field name, value: EditFormField
        /// </summary>
        private Dictionary<string, Dorneno.TorraDex.EditFormControls.EditFormField> m_dicEditFormFields;
        /// <summary>
        /// Key: field containing the postal code look up button, value: carried semicolon separated list of postalcode target fields
        /// </summary>
        private Dictionary<string, string> m_dicPostalCodeFields;
        /// <summary>
        /// Guards LoadItemGrid so the table is built once per request. Page_Load and Commit both
        /// call LoadItemGrid, and building twice would duplicate controls and throw on the
        /// dictionary Add calls.
        /// </summary>
        private bool m_bItemGridLoaded = false;
        /// <summary>
        /// Cached container, filled lazily by the ItemContainer getter; LoadItemGrid reads it
        /// directly after ItemContainer has been evaluated.
        /// </summary>
        private IGaltaNiaContainer m_diContainer;
        /// <summary>
        /// Defaults to the normal single-item page; the bulk modes, LinkNewItem and LinkFile change
        /// which rows and controls are built.
        /// </summary>
        private Dorneno.TorraDex.EditFormControls.EditFormGlobal.EditFormDisplayMode m_efdMode = Dorneno.TorraDex.EditFormControls.EditFormGlobal.EditFormDisplayMode.ItemPage;
        /// <summary>
        /// Null means no barcode lookup was made; a non-null value only selects the
        /// BARCODE_NOT_FOUND message when no item key exists.
        /// </summary>
        private string m_sBarcode = null;
        /// <summary>
        /// Name of the field that receives the initial focus. It comes from the FOCUS query value
        /// on a first load, or else from the first editable field that AddField adds. SetFormFocus
        /// uses it as a key into m_dicEditFormFields.
        /// </summary>
        private string m_sFocusField = string.Empty;
        /// <summary>
        /// Empty until Commit runs; then holds the localized success or failure text exposed
        /// through CommitResult.
        /// </summary>
        private string m_sCommitResult = string.Empty;
        /// <summary>
        /// Field whose default is an AnswerTemplate() or DefaultTemplate() macro. It is found only
        /// in LinkFile mode, and AddFieldContents flags the matching field's properties.
        /// </summary>
        private string m_sAnswerTemplateField = string.Empty;
        /// <summary>
        /// Created in Page_Init only for JoinNow in portal-activate, DMS-only mode. It stays null
        /// otherwise, which Page_PreRender tests before restoring the selected template.
        /// </summary>
        private DornenoDropDownList m_ddlTemplates;
        /// <summary>
        /// Created in Page_Init only when the opener's book requires an address role;
        /// AddAddressRoleDropDown fills and places it.
        /// </summary>
        private DornenoDropDownList m_ddlAddressRoles;
        /// <summary>
        /// Set in Page_Init from the opener's TransferAddressRole book property in LinkNewItem
        /// mode; it gates AddAddressRoleDropDown.
        /// </summary>
        private bool m_bAddressRoleSelectionMandatory = false;
        /// <summary>
        /// Drop target div, null until AddDropFileControl runs. AddDropZoneClientScript returns
        /// early while it is null, so script is only written when the markup exists.
        /// </summary>
        private HtmlGenericControl m_hgcDivDropFile = null;
        /// <summary>
        /// Result list shown under the drop target; its ClientID is passed to the client script as
        /// ListPreviewId.
        /// </summary>
        private HtmlGenericControl m_hgListOutput = null;
        /// <summary>
        /// Read from the JN query value in Page_Init. It switches on the JoinNow rows, skips
        /// SetFormFocus and suppresses the side cells.
        /// </summary>
        private bool m_bIsJoinNow = false;
        /// <summary>
        /// Lazily cached application. SetFormFocus and AddCollaborationStatus read this field
        /// directly, so they depend on the DornenoApplication getter having run first.
        /// </summary>
        private App m_App = null;

        /// <summary>
        /// sChangedFields is the '|' separated list of upper-cased keys whose controls reported a
        /// change in Commit, for example "TITLE|DATE1".
        /// </summary>
        public delegate void ItemCommitEvent(object sender, string sChangedFields);

        /// <summary>
        /// Selects which folder relation link AddViewFoldersLinkInternal builds; Equivalent is
        /// added only when the configuration allows equivalent folder relations.
        /// </summary>
        private enum FolderRelType
        {
            MainFolder = 0,
            SubFolder = 1,
            Equivalent = 2,
        }

        /// <summary>
        /// Raised only when Commit found a changed field or the item has no creation date, and
        /// always before Item.Commit.
        /// </summary>
        public event ItemCommitEvent OnBeforeItemCommit;
        /// <summary>
        /// Raised right after Item.Commit, whether or not the item reported a LastError;
        /// CommitResult already holds the outcome text.
        /// </summary>
        public event ItemCommitEvent OnAfterItemCommit;

        /// <summary>
        /// Reads CommonShared.DornenoApp on first use and keeps it for the life of this control.
        /// LoadItemGrid touches this getter on its first line, which fills m_App before
        /// SetFormFocus and AddCollaborationStatus use the field directly.
        /// </summary>
        private App DornenoApplication
        {
            get
            {
                if (m_App == null)
                {
                    this.m_App = CommonShared.DornenoApp;
                }
                return this.m_App;
            }
        }

        /// <summary>
        /// Runs before load, so the dropdowns that AddJoinNowSpecificFields and
        /// AddAddressRoleDropDown fill during load already exist. It needs Item and DisplayMode to
        /// be assigned already.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            // The JN query value, converted to bool, decides every JoinNow branch in this control
            // for the rest of the request.
            this.m_bIsJoinNow = DornenoGlobal.ConvertNullToBool(Request.QueryString["JN"]);
            
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
            Common.IncludeJSFile(this.Page, "jquery-ui-1.13.2.js");
            Common.IncludeJSFile(this.Page, "jquery.tooltip.js");

            // The same two tests decide later whether LoadItemGrid adds a drop cell: drag and drop
            // is allowed for this item and window, and the DMDocument query value is not "1". This
            // keeps the dropzone library and its markup in step.
            if (CommonShared.IsFileDragAndDropAllowed(m_di.ItemKey, DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["WindowName"])) &&
                string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["DMDocument"]), "1") != 0)
            {
                //Include dropzone.js library.
                Common.IncludeJSFile(this.Page, "dropzone.js");
            }

            // Both the mode and the type must match; in every other case m_ddlTemplates stays
            // null.
            if (m_bIsJoinNow &&
                this.DornenoApplication.User.CurrentJoinNowAppMode == JoinNowAppMode.PortalActivate &&
                this.DornenoApplication.User.CurrentJoinNowAppType == JoinNowAppType.DMSOnly)
            {
                //We only need the template dropdown on [portal activate] with type 'I'
                this.m_ddlTemplates = CommonShared.InitWaplUserControl<DornenoDropDownList>(this.Page);
            }

            // LinkNewItem for an item type valid for roles, reached with EditAction=LINKNEWITEM
            // (compared case-insensitively). Only then is the opener's book asked whether an
            // address role must be chosen.
            if (this.DisplayMode == Dorneno.TorraDex.EditFormControls.EditFormGlobal.EditFormDisplayMode.LinkNewItem &&
                this.DornenoApplication.Item.IsValidItemTypeForRole(m_di.ItemType) &&
                string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["EditAction"]), "LINKNEWITEM", true) == 0)
            {
                // The opener item is taken from the expiring cache by the OpenerItemKey query
                // value; its container's book property decides whether the role dropdown is
                // needed.
                IGaltaNia opener = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Request.QueryString["OpenerItemKey"],
                    this.DornenoApplication,
                    null);

                m_bAddressRoleSelectionMandatory = opener.Container.CheckBookProperty(App.BookProperty.TransferAddressRole);
                if (m_bAddressRoleSelectionMandatory)
                {
                    this.m_ddlAddressRoles = CommonShared.InitWaplUserControl<DornenoDropDownList>(this.Page);
                }
            }
        }

        /// <summary>
        /// Builds the form on every request, first load and postback alike, so postback values
        /// reach the recreated controls.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Must run before SetFormFocus, because SetFormFocus reads m_sFocusField and
            // m_dicEditFormFields, which AddField fills.
            LoadItemGrid();
            if (!m_bIsJoinNow)
            {
                //There is no specific focus field defined under JoinNow
                SetFormFocus();
            }
        }

        /// <summary>
        /// Runs after load and postback events, so every field control exists and its ClientID is
        /// final when the hidden postal-code values and the drop-zone script are written.
        /// </summary>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // Needs the hidden inputs that InsertPostalCodeFields added at the end of
            // LoadItemGrid.
            RegisterPostalCodeFields();
            // Only on postback: the template stored in session under JOINNOWSELECTEDTEMPLATE_ plus
            // JoinNowNewItemKey is selected again, both on the server dropdown and through
            // SetTemplateSelection on the client.
            if (this.m_ddlTemplates != null && this.IsPostBack)
            {
                // set the selected template after any fields are renamed by the portal context
                string sSelectedTemplate = DornenoGlobal.ConvertNullAndTrim(this.Session["JOINNOWSELECTEDTEMPLATE_" + DornenoGlobal.ConvertNullAndTrim(this.Session["JoinNowNewItemKey"])]);
                if (!string.IsNullOrEmpty(sSelectedTemplate))
                {
                    m_ddlTemplates.SelectedValue = sSelectedTemplate;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "SetTemplateSelectionJS",
                        "SetTemplateSelection(" + DornenoGlobal.JSEncodeQuoted(sSelectedTemplate) + ");", true);
                }
            }

            // Only tests drag-and-drop permission here. AddDropZoneClientScript then returns when
            // no drop div was rendered, which covers the DMDocument case and the modes that build
            // no side cell.
            if (CommonShared.IsFileDragAndDropAllowed(m_di.ItemKey, DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["WindowName"])))
            {
                AddDropZoneClientScript();
            }
        }

        /// <summary>
        /// Writes a startup script that sets the client variable m_sFirstfield to the ClientID of
        /// the field to focus. A FOCUS query value is honoured only on a first load and only when
        /// it names an item field; otherwise the first editable field recorded by AddField is used.
        /// Hierarchical books get a focus script only when the field came from the query or the
        /// postback came from a control whose ID contains "_HBDDL_". If the name has no entry in
        /// m_dicEditFormFields, the lookup throws and the catch leaves the page without a focus
        /// script.
        /// </summary>
        private void SetFormFocus()
        {
            try
            {
                bool bFocusFromQuery = false;
                if (!IsPostBack)
                {
                    // check if the query string requests the focus to be put in a specific input field
                    // e.g. if we came here from the worklist
                    string sFocusField = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["FOCUS"]);
                    if (!String.IsNullOrEmpty(sFocusField) && m_App.Item.IsItemField(sFocusField))
                    {
                        m_sFocusField = sFocusField;
                        bFocusFromQuery = true;
                    }
                }
                //return the control ID of the postback-causing control.
                string sPostControlID = Sanitizer.GetSafeHtmlFragment(Request.Params["__EVENTTARGET"]);
                bool bIsChanger = !string.IsNullOrEmpty(sPostControlID) && sPostControlID.IndexOf("_HBDDL_") >= 0;

                if (m_sFocusField.Length > 0 && Item != null)
                {
                    // In a hierarchical book, a plain postback does not move the focus; only an
                    // explicit request or a postback from a hierarchy dropdown does.
                    if (bFocusFromQuery || bIsChanger || !Item.Container.IsHierarchicalBook)
                    {
                        Control blurlCtrl = m_dicEditFormFields[m_sFocusField].Properties.ContentControl;

                        if (blurlCtrl != null)
                        {
                            // Registered on the content control with the fixed key
                            // "FirstFieldFocus", so ScriptManager emits it only once for that
                            // control type and key.
                            System.Web.UI.ScriptManager.RegisterStartupScript(
                                m_dicEditFormFields[m_sFocusField].Properties.ContentControl,
                                m_dicEditFormFields[m_sFocusField].Properties.ContentControl.GetType(),
                                "FirstFieldFocus", "var m_sFirstfield=" + DornenoGlobal.JSEncodeQuoted(blurlCtrl.ClientID) + ";", true);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Builds the whole form. It writes a message div when the item is missing, deleted or not
        /// viewable, and otherwise builds the table row by row. The order of steps matters: message
        /// and selector rows first, field rows in profile order with group separators, then extra
        /// address fields, the memo field, the bottom spacer and finally the side cell, whose
        /// RowSpan uses the final row count. Exceptions in the outer try are traced and leave
        /// whatever was already added; m_bItemGridLoaded stays true, so Commit does not rebuild.
        /// </summary>
        private void LoadItemGrid()
        {
            // Outside the admin application a startup call to activateTooltips is registered,
            // guarded on the client by a typeof check. This is also the first use of
            // DornenoApplication in the request.
            if (!DornenoApplication.IsAdminApp)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "tooltips", "if (typeof activateTooltips != 'undefined') activateTooltips();", true);
            }
            // iHierarchyIndex stays -1 and sHierarchyLevels stays null unless the hierarchy branch
            // below runs. The grouped field path is only reached after that branch, so the levels
            // array is set whenever it is indexed.
            int iHierarchyIndex = -1;
            string[] sHierarchyLevels = null;
            string sHierarchy = string.Empty;

            try
            {
                if (!m_bItemGridLoaded)
                {
                    m_bItemGridLoaded = true;
                    // A missing item, or one that does not exist and is not allowed to be shown
                    // deleted, gets only a message div and no table.
                    if (Item == null || (!Item.Exists && !Item.AllowDeleted))
                    {
                        // An item that has a key but no longer exists gets ITEM_NOT_FOUND, and its
                        // entry in the external search index is removed.
                        if (Item != null && Item.ItemKey.Length > 0)
                        {
                            AddMessage("ITEM_NOT_FOUND");

                            Item.DeleteExternalSearchIndex();
                        }
                        else
                        {
                            // With a barcode lookup and no item key, the BARCODE_NOT_FOUND text
                            // has %1 replaced by the barcode; without a barcode, the generic
                            // NO_ITEM_MESSAGE is shown.
                            if (m_sBarcode != null && (Item == null || (Item != null && Item.ItemKey.Length == 0)))
                            {
                                AddMessage("BARCODE_NOT_FOUND", m_sBarcode);
                            }
                            else
                            {
                                AddMessage("NO_ITEM_MESSAGE");
                            }
                        }
                    }
                    else
                    {
                        // In the three bulk modes the form edits values for many items, so the
                        // view right is not checked and no view audit entry is written.
                        bool bBackendMode = m_efdMode == EditFormGlobal.EditFormDisplayMode.BulkAction ||
                            m_efdMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk ||
                            m_efdMode == EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow;
                        if (Item.Rights.MayView || bBackendMode)
                        {
                            if (!bBackendMode)
                            {
                                // View audits are written only for main item types and workflow
                                // link instances, and only outside the bulk modes.
                                if (this.Item.IsMainItemType || this.Item as IGaltaNiaWFLinkInstance != null)
                                {
                                    this.Item.Application.Audit.Data.AddViewItemAudit(this.Item.ItemKey);
                                }
                            }
                            // wrap the table in a div that allows scrolling
                            HtmlGenericControl hgDiv = new HtmlGenericControl("div");
                            hgDiv.ID = "editformdiv";
                            // Must be set before the field loop, because AddFieldContents compares
                            // every field's name against m_sAnswerTemplateField.
                            m_sAnswerTemplateField = SetAnswerTemplateField();

                            hgDiv.Attributes.Add("class", "editformgridbase");
                            // OnEditFormScroll is a client function, presumably from the EditForm
                            // script included in Page_Init.
                            hgDiv.Attributes.Add("onscroll", "OnEditFormScroll()");

                            Table ht = new Table();
                            ht.Attributes.Add("aria-label", "tblEditFormGrid");
                            // JoinNow rows are added first, so they become the top rows.
                            // AddMessageDiv later writes into row 0 when the table is not empty.
                            if (m_bIsJoinNow)
                            {
                                hgDiv.Style.Add(HtmlTextWriterStyle.PaddingTop, "10px");
                                AddJoinNowSpecificFields(ht);
                            }

                            // Each of these adds at most one message or row. AddMessageDiv puts a
                            // message into cell 0 of row 0 and creates that row only when the
                            // table is still empty. Checked-out, collaboration and folder-link
                            // messages therefore share the first row, which is the first JoinNow
                            // row when those rows were added above.
                            AddCheckedOutStatus(ht);
                            AddCollaborationStatus(ht);
                            AddViewFoldersLink(ht);
                            AddAddressRoleDropDown(ht);
                            ht.CssClass = "editformtable";
                            // Zero form fields means the item type defines no fields for the form.
                            // That sets bItemTypeDefinedOnlyField, which later replaces the fields
                            // with a "no items" message and skips the memo field and the side
                            // cell.
                            int iCount = 0;
                            if (Item != null && Item.FormFields != null) iCount = Item.FormFields.Count;
                            bool bItemTypeDefinedOnlyField = iCount == 0;
                            m_dicEditFormFields = new Dictionary<string, EditFormField>(iCount);

                            // Recreated with each build and filled by AddButton;
                            // InsertPostalCodeFields and RegisterPostalCodeFields both read it
                            // afterwards.
                            m_dicPostalCodeFields = new Dictionary<string, string>();

                            if (iCount > 0)
                            {
                                // efGroupDescriptor is the current group separator, and
                                // lastefGroupDescriptor keeps the first one. bNoItemGroupSeparator
                                // becomes true once any separator starts expanded; it decides
                                // whether the first group is opened by script after the loop.
                                Dorneno.TorraDex.EditFormControls.EditFormGroupSeparator efGroupDescriptor = null;
                                Dorneno.TorraDex.EditFormControls.EditFormGroupSeparator lastefGroupDescriptor = null;
                                bool bNoItemGroupSeparator = false;

                                # region hierarchical selector

                                // Grouping is used only for hierarchical books, and
                                // AllowToAddHierarchicalSeletor can turn it off for linked
                                // documents. Without grouping, efGroupDescriptor stays null and
                                // every field takes the plain AddField path.
                                if (ItemContainer != null && ItemContainer.IsHierarchicalBook && AllowToAddHierarchicalSeletor())
                                {
                                    // Evaluating ItemContainer above has already filled
                                    // m_diContainer, which is read directly here. Example:
                                    // HierarchyPath "A|B" with container key "C" gives levels
                                    // ["A","B","C"]. In a NoEquBook the path is dropped, leaving
                                    // only ["C"].
                                    sHierarchy = ItemContainer.CheckBookProperty(App.BookProperty.NoEquBook) ? string.Empty : ItemContainer.HierarchyPath;
                                    DornenoGlobal.AddStringToList(ref sHierarchy, m_diContainer.ItemKey, "|");
                                    sHierarchyLevels = sHierarchy.Split('|');
                                    iHierarchyIndex = 0;

                                    // The selector row is left out of the bulk modes, but the
                                    // hierarchy levels are still used as group labels.
                                    if (this.DisplayMode != EditFormGlobal.EditFormDisplayMode.ItemPageBulk &&
                                        this.DisplayMode != EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow)
                                    {
                                        AddHierarchySelector(ht);
                                    }

                                    // In exclusive document books a salutation row may follow the
                                    // selector; LoadOUDropdown applies further conditions.
                                    if (ItemContainer.IsExclusiveDocumentBook)
                                    {
                                        LoadOUDropdown(ht);
                                    }

                                    // The first group's label comes from a fixed resource for
                                    // CDECISION items, from the display context in
                                    // BulkWorkflowFlow mode, and otherwise from the book name of
                                    // hierarchy level 0.
                                    string sGroupLabel = string.Empty;
                                    if (string.Compare(this.Item.ItemType, "CDECISION", true) == 0)
                                    {
                                        sGroupLabel = DornenoApplication.LoadString("DECISION_BOOKNAME");
                                    }
                                    else if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow)
                                    {
                                        sGroupLabel = DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["GroupLabel"]);
                                    }
                                    else
                                    {
                                        sGroupLabel = DornenoApplication.Item.BookName(sHierarchyLevels[iHierarchyIndex]);
                                    }
                                    // One assignment sets both the current and the first group
                                    // separator, built from the first form field.
                                    // bNoItemGroupSeparator is true when this first group starts
                                    // expanded.
                                    bNoItemGroupSeparator = !(efGroupDescriptor = lastefGroupDescriptor = AddGroupSeparator(ht, Item.FormFields[0], sGroupLabel)).Collapse;
                                }
                                # endregion hierarchical selector

                                // The bulk page puts a heading row above the fields with four
                                // columns: an empty cell, a spacer cell and a heading spanning
                                // two. This matches bulk field rows, which have description,
                                // checkbox, button or empty cell, and value.
                                if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk)
                                {
                                    TableRow tr = new TableRow();    // row element
                                    tr.CssClass = "editformtablerow";

                                    //Empty cell.
                                    TableCell tdEmpty = new TableCell();
                                    tr.Controls.Add(tdEmpty);

                                    //Vertical line between the columns.
                                    TableCell tdLine = new TableCell();
                                    tdLine.Attributes.Add("style", "background:url('images/frmspacer_turn.gif');");
                                    tr.Controls.Add(tdLine);

                                    //This cell contains the label with text "Modify records".
                                    TableCell tdBulkModifyRecords = new TableCell();
                                    tdBulkModifyRecords.CssClass = "editformtablecellformfield";
                                    tdBulkModifyRecords.ColumnSpan = 2;
                                    tdBulkModifyRecords.Style[HtmlTextWriterStyle.WhiteSpace] = "nowrap";

                                    Label bulkModifyRecordsText = new Label();
                                    bulkModifyRecordsText.Text = this.DornenoApplication.LoadString("BULK_ACTION_MODIFYRECORDSHEADING");
                                    tdBulkModifyRecords.Controls.Add(bulkModifyRecordsText);

                                    tr.Controls.Add(tdBulkModifyRecords);

                                    ht.Controls.Add(tr);
                                }

                                bool bAnyExtraAddressFields = false;
                                bool bIsContact = string.Compare(this.Item.ItemType, "CONTACT", true) == 0 &&
                                    (this.Item.Application.Config.ShowContactBookAddressTypeSelection(this.Item.ParentItem) ||
                                    System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Request.QueryString["I"] != Item.ItemKey);

                                // Null when the item is not a blob; the signed-PDF rules below
                                // apply only to blobs.
                                IGaltaNiaBlob itemAsBlob = this.Item as IGaltaNiaBlob;

                                // Each field is handled in its own try block, so one failing field
                                // is traced and skipped while the others still render.
                                for (int iFieldCounter = 0; iFieldCounter < this.Item.FormFields.Count; iFieldCounter++)
                                {
                                    try
                                    {
                                        // In bulk modes read-only fields are hidden. For anonymous
                                        // users every field except ARCHIVED is hidden too.
                                        if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk || this.DisplayMode == EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow)
                                        {
                                            if (Item.FormFields[iFieldCounter].ReadOnly ||
                                                (Item.Application.User.Mode == DornenoUser.UserMode.Anonymous && string.Compare(Item.FormFields[iFieldCounter].Field, "ARCHIVED", true) != 0))
                                            {
                                                Item.FormFields[iFieldCounter].ShowInForm = false;
                                            }
                                        }
                                        // On a bulk page for a workflow link instance, TEXT6 is
                                        // forced visible and editable, which overrides the hiding
                                        // above.
                                        if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk && this.Item as IGaltaNiaWFLinkInstance != null)
                                        {
                                            if (string.Compare(this.Item.FormFields[iFieldCounter].Field, "TEXT6", true) == 0)
                                            {
                                                this.Item.FormFields[iFieldCounter].ShowInForm = true;
                                                this.Item.FormFields[iFieldCounter].ReadOnly = false;
                                            }
                                        }

                                        // These fields are hidden in every mode: ITEMPROFILE_KEY2,
                                        // fields without a profile key, and SALUTATION in
                                        // decision-making document books. LoadOUDropdown can give
                                        // SALUTATION its own row in exclusive books of that kind.
                                        if (string.Compare(this.Item.FormFields[iFieldCounter].Field, "ITEMPROFILE_KEY2", true) == 0 ||
                                            this.Item.FormFields[iFieldCounter].ProfileKey.Length == 0 ||
                                            (this.Item.Container.DecisionMakingDocumentBook && string.Compare(Item.FormFields[iFieldCounter].Field, "SALUTATION", true) == 0))
                                        {
                                            //itemprofile_key2 and the empty profile key field should never be shown.
                                            System.Diagnostics.Trace.WriteLine(string.Format(
                                                "Detected invalid field [{0}] with profile key [{1}]",
                                                this.Item.FormFields[iFieldCounter].Field, this.Item.FormFields[iFieldCounter].ProfileKey));
                                            this.Item.FormFields[iFieldCounter].ShowInForm = false;
                                        }

                                        if (this.Item.FormFields[iFieldCounter].ShowInForm)
                                        {
                                            bool bShowField = true;

                                            // The names are wrapped in pipes before searching, so
                                            // only whole names match. Example: "DATE2" finds
                                            // "|DATE2|", but "DATE" does not match inside
                                            // "|DATE2|MEMO|". Fields from HANDLEDTABLE are also
                                            // kept.
                                            if (string.Compare(this.Item.ItemType, "WORKFLOWLINKINSTANCE", true) == 0 &&
                                                this.DisplayMode == EditFormGlobal.EditFormDisplayMode.BulkAction)
                                            {
                                                //This will make sure that only the resubmitdate and response field will be editable.
                                                bShowField = ("|DATE2|MEMO|".IndexOf("|" + Item.FormFields[iFieldCounter].Field + "|") >= 0 ||
                                                    string.Compare(Item.FormFields[iFieldCounter].TableKey, "HANDLEDTABLE", true) == 0);
                                            }
                                            // Extra address fields are held back from this pass.
                                            // The second loop below renders them after an address
                                            // type dropdown.
                                            if (bIsContact && Item.Application.Item.ExtraAddressFields.IndexOf(Item.FormFields[iFieldCounter].Field) >= 0)
                                            {
                                                bAnyExtraAddressFields = true;
                                                bShowField = false;
                                            }
                                            // When a signed PDF exists, SUBJECT2 is editable only
                                            // under version management and only when the file name
                                            // does not end with "-signed.pdf"; BOL9 is hidden.
                                            if (itemAsBlob != null && itemAsBlob.HasSignedPDF)
                                            {
                                                switch (this.Item.FormFields[iFieldCounter].Field)
                                                {
                                                    case "SUBJECT2":
                                                        this.Item.FormFields[iFieldCounter].ReadOnly = itemAsBlob.UseVersionManagement ? !itemAsBlob.FileName.EndsWith("-signed.pdf") : true;
                                                        break;
                                                    case "BOL9":
                                                        // this one controls if the PDF can be overwritten (by the user), if signed this should be false
                                                        bShowField = false;
                                                        break;
                                                }
                                            }

                                            if (bShowField)
                                            {
                                                // With a group separator present, every shown field
                                                // goes into a group, and a change of profile key
                                                // starts a new group.
                                                if (efGroupDescriptor != null)
                                                {
                                                    if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow)
                                                    {
                                                        DornenoField df = this.Item.FormFields[iFieldCounter];
                                                        // && binds tighter than ||, so the test reads: a
                                                        // default macro containing FOLDER, or the field
                                                        // TEXT2. Such fields are hidden and skipped with
                                                        // continue, before any group change or row is added.
                                                        if (df.DefaultIsMacro && df.DefaultValue.IndexOf("FOLDER") >= 0 || df.Field == "TEXT2")
                                                        {
                                                            df.ShowInForm = false;
                                                            continue;
                                                        }
                                                    }
                                                    // A field from a different profile starts a new
                                                    // separator labelled with the next hierarchy level.
                                                    // Once the levels run out the label is empty.
                                                    // Example: with three levels, the fourth group is
                                                    // unlabelled.
                                                    if (string.Compare(efGroupDescriptor.Properties.ProfileKey,
                                                        this.Item.FormFields[iFieldCounter].ProfileKey) != 0)
                                                    {
                                                        iHierarchyIndex++;
                                                        sHierarchy = string.Empty;
                                                        if (iHierarchyIndex < sHierarchyLevels.Length)
                                                        {
                                                            sHierarchy = DornenoApplication.Item.BookName(sHierarchyLevels[iHierarchyIndex]);
                                                        }
                                                        efGroupDescriptor = AddGroupSeparator(ht, Item.FormFields[iFieldCounter], sHierarchy);
                                                        // Once any group starts expanded this stays true;
                                                        // later collapsed groups do not reset it.
                                                        if (!bNoItemGroupSeparator)
                                                        {
                                                            bNoItemGroupSeparator = !efGroupDescriptor.Collapse;
                                                        }
                                                    }
                                                    this.AddField(efGroupDescriptor, ht, this.Item.FormFields[iFieldCounter]);
                                                }
                                                else
                                                {
                                                    // An ungrouped bulk page clears the item's stored
                                                    // value, default and mandatory flag for each field.
                                                    // The bulk form then starts empty and does not force
                                                    // input.
                                                    if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk)
                                                    {
                                                        this.Item.ItemDataRow[DornenoGlobal.TranslateItemField(this.Item.FormFields[iFieldCounter].Field)] = DBNull.Value;
                                                        this.Item.FormFields[iFieldCounter].DefaultValue = string.Empty;
                                                        this.Item.FormFields[iFieldCounter].Mandatory = false;
                                                    }
                                                    this.AddField(ht, this.Item.FormFields[iFieldCounter]);
                                                }

                                            }
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        System.Diagnostics.Trace.WriteLine(ex);
                                    }
                                }
                                // Only when every group started collapsed, a startup call to
                                // ExpandOrCollapseFieldGroup is registered for the first group's
                                // profile key.
                                if (!bNoItemGroupSeparator && lastefGroupDescriptor != null)
                                {
                                    string Script = "ExpandOrCollapseFieldGroup("
                                        + DornenoGlobal.JSEncodeQuoted(this.ClientID) + ","
                                        + DornenoGlobal.JSEncodeQuoted(lastefGroupDescriptor.Properties.ProfileKey)
                                        + ");";

                                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "onFirstGroupSeparatorExpand", Script, true);
                                }

                                // Second pass for contacts whose extra address fields were held
                                // back in the first loop.
                                if (string.Compare(Item.ItemType, "CONTACT", true) == 0 & bAnyExtraAddressFields)
                                {
                                    // This code is only executed in case of a contact.
                                    // A contact can contain extra address fields, these fields shouldn't be shown in the editForm
                                    // Instead the extra address business object should be switched to when the user switches from address type
                                    IGaltaNiaContact contact = this.Item as IGaltaNiaContact;
                                    if (contact != null)
                                    {
                                        // The EXTRAADRDEF profile decides which of the item's form
                                        // fields belong to the extra address block.
                                        DornenoProfile extraAdrDefProfile = new DornenoProfile(Item.Application, "EXTRAADRDEF", DornenoProfile.ProfileType.Unknown);
                                        extraAdrDefProfile.SetMainItem(Item);
                                        extraAdrDefProfile.Load();

                                        // The address type dropdown is added before these fields,
                                        // so they appear under it.
                                        this.AddExtraAddressTypeDropDown(ht);
                                        for (int iFieldCounter = 0; iFieldCounter < this.Item.FormFields.Count; iFieldCounter++)
                                        {
                                            try
                                            {
                                                if (extraAdrDefProfile.Contains(this.Item.FormFields[iFieldCounter].Field))
                                                {
                                                    // The extra address item's own profile is used when
                                                    // one exists; otherwise a fresh ADDRESSDEF profile
                                                    // is built.
                                                    DornenoProfile addressdefProfile = null;
                                                    if (contact.ExtraAddressItem != null)
                                                    {
                                                        addressdefProfile = contact.ExtraAddressItem.FormFields;
                                                    }
                                                    else
                                                    {
                                                        addressdefProfile = new DornenoProfile(Item.Application, "ADDRESSDEF", DornenoProfile.ProfileType.Unknown);
                                                    }

                                                    DornenoField dfDefault = null;
                                                    // With user default address type "Z", the field
                                                    // comes from the address profile and is made
                                                    // read-only; it is skipped when that profile lacks
                                                    // it. With any other type, the item's own field
                                                    // definition is rendered.
                                                    if (string.Compare(Item.Application.User.DefaultAddressType, "Z", true) == 0)
                                                    {
                                                        if (addressdefProfile.Contains(this.Item.FormFields[iFieldCounter].Field))
                                                        {
                                                            //Make fields non-editable if default address type is empty.
                                                            dfDefault = addressdefProfile[this.Item.FormFields[iFieldCounter].Field, true];
                                                            dfDefault.ReadOnly = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        dfDefault = this.Item.FormFields[iFieldCounter];
                                                    }

                                                    if (dfDefault != null)
                                                    {
                                                        this.AddField(null, ht, dfDefault);
                                                    }
                                                }
                                            }
                                            catch (System.Exception ex)
                                            {
                                                System.Diagnostics.Trace.WriteLine(ex);
                                            }
                                        }
                                    }
                                }
                            }
                            // Pipe-wrapped match on the item type, so only WORKFLOWLINKINSTANCE
                            // and ACTIVITY count as workflow instances.
                            bool bIsWorkflowInstance = "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + Item.ItemType + "|") >= 0;
                            if (!bItemTypeDefinedOnlyField && Item.ItemType != null)
                            {
                                // The memo field is added after all other fields for workflow
                                // instances that have memo text, and for blobs whose parent item
                                // string is not found in the template list string.
                                if ((bIsWorkflowInstance && Item.Memo.Length > 0) ||
                                    (string.Compare(Item.ItemType, "BLOB") == 0 &&
                                        ("|DOCUMENTTEMPLATE|PDFDOCUMENTTEMPLATE|XSDSCHEMATEMPLATE|HTMLMAILTEMPLATEMENU".IndexOf(Item.ParentItem) < 0)))
                                {
                                    if (Item.FormFields.MemoField != null && Item.FormFields.MemoField.ShowInForm)
                                    {
                                        AddField(ht, Item.FormFields.MemoField);
                                    }
                                }
                            }
                            // For an item type without fields, a message replaces the field rows.
                            // The message is the parent book's name plus NO_ITEM_AVAILABLE when no
                            // strict filter applies and the book has no children of this type, or
                            // NOITEMSMESSAGE otherwise.
                            if (bItemTypeDefinedOnlyField && Item != null && !string.IsNullOrEmpty(Item.ParentItem))
                            {
                                // The itemtype doesn't have any fields to show in the editform.
                                // Show a message.

                                ht.Width = new Unit("100%");

                                string sMessage = Item.Application.Item.BookName(Item.ParentItem) + " - ";
                                bool bNoItems = Item.ItemType != null && !Item.UseStrictFilterCondition && Item.Application.Item.CountChildren(Item.ParentItem, Item.ItemType) == 0;
                                sMessage += Item.Application.LoadString(bNoItems ? "NO_ITEM_AVAILABLE" : "NOITEMSMESSAGE");

                                var rowSpan = new HtmlGenericControl("span");
                                rowSpan.Attributes.Add("class", "editformfield");
                                rowSpan.Style.Add("text-align", "center");
                                rowSpan.InnerText = sMessage;
                                // The message is shown only when some row already exists, such as
                                // a message or JoinNow row; with an empty table nothing is placed.
                                if (ht.Rows.Count > 0 && ht.Rows[0].Cells.Count > 0)
                                {
                                    ht.Rows[0].Cells[0].Controls.Add(rowSpan);
                                }
                            }
                            // Added before the side cells are created, so their RowSpan, taken
                            // from ht.Rows.Count, also covers this spacer row.
                            AddBottomSpace(ht);

                            // The side column appears only on single-item pages outside JoinNow,
                            // and only for item types that have fields.
                            if (!bItemTypeDefinedOnlyField &&
                                this.DisplayMode != EditFormGlobal.EditFormDisplayMode.ItemPageBulk &&
                                this.DisplayMode != EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow &&
                                !m_bIsJoinNow)
                            {
                                TableCell cell = null;
                                TableCell cellThumbs = null;

                                // The active handlers panel is shown for workflow main item types
                                // when the user does not get the tablet interface, and only when
                                // handlers exist.
                                if (this.m_di.IsWorkflowMainItemType && !this.DornenoApplication.User.CanViewTabletUI)
                                {
                                    System.Collections.Generic.SortedList<string, ArrayList> lstActiveHandlers = m_di.Application.WorkFlow.GetActiveHandlersDetail(m_di.ItemKey);

                                    if (lstActiveHandlers != null && lstActiveHandlers.Count > 0)
                                    {
                                        // The RowSpan equals the current row count, so the cell
                                        // added to row 0 runs down the whole right side of the
                                        // table.
                                        cellThumbs = CreateThumbnailCell(ht.Rows.Count);
                                        AddCollapsiblePanel(cellThumbs, lstActiveHandlers);

                                        //Add Drop file control below the thumb container.
                                        if (CommonShared.IsFileDragAndDropAllowed(m_di.ItemKey, DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["WindowName"]))
                                            && string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["DMDocument"]), "1") != 0
                                            && cellThumbs != null)
                                        {
                                            // In this case the drop zone sits under the handler
                                            // panel inside the same cell.
                                            AddDropFileControl(cellThumbs);
                                        }
                                    }
                                }

                                //Add Drop file control in the cell next to editform.
                                if (cellThumbs == null && CommonShared.IsFileDragAndDropAllowed(m_di.ItemKey, DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["WindowName"]))
                                    && string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["DMDocument"]), "1") != 0)
                                {
                                    cell = CreateDropfileCell(ht.Rows.Count);
                                    ht.Rows[0].Cells.Add(cell);
                                }

                                if (cellThumbs != null && ht.Rows.Count > 0)
                                {
                                    ht.Rows[0].Cells.Add(cellThumbs);
                                }
                            }

                            // The table goes into the tree only after all rows are built; from
                            // here on the controls are under this user control, which their client
                            // IDs depend on.
                            hgDiv.Controls.Add(ht);
                            this.Controls.Add(hgDiv);

                            // process postcode lookup fields
                            InsertPostalCodeFields();
                        }
                        else
                        {
                            // Outside the bulk modes, lacking the view right gives only this
                            // message and no table.
                            AddMessage("ACCESS_DENIED_MESSAGE");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Builds the right-hand drop cell: it spans iRowSpan rows, is aligned to the top and holds
        /// the drop controls from AddDropFileControl.
        /// </summary>
        private TableCell CreateDropfileCell(int iRowSpan)
        {
            TableCell cell = new TableCell();
            try
            {
                cell.ID = "tcDropfile";
                cell.RowSpan = iRowSpan;
                cell.VerticalAlign = VerticalAlign.Top;
                AddDropFileControl(cell);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return cell;
        }

        /// <summary>
        /// Builds a wrapper div with the drop target, which contains a fallback div, and the result
        /// list. Both are kept in fields, because AddDropZoneClientScript needs their ClientIDs in
        /// PreRender. It returns the same cell it was given, so callers can chain it.
        /// </summary>
        private TableCell AddDropFileControl(TableCell cell)
        {
            try
            {
                HtmlGenericControl hgcMainDiv = new HtmlGenericControl("div");
                hgcMainDiv.Attributes.Add("class", "dropzoneWrapperDiv");

                #region main dropzone div
                //Main div where user drop files.
                m_hgcDivDropFile = new HtmlGenericControl("div");
                m_hgcDivDropFile.ID = "dropzonediv";
                m_hgcDivDropFile.Attributes.Add("class", "dropzone filedropzone");
                #endregion main dropzone div

                #region droppedDocument list
                //This list shows the result of upload for each file with its name, size and status.
                m_hgListOutput = new HtmlGenericControl("ul");
                m_hgListOutput.ID = "droppedFileList";
                m_hgListOutput.Attributes.Add("class", "droppedFileList");
                #endregion droppedDocument list

                //Create fall back div.
                HtmlGenericControl hgFallbackDiv = new HtmlGenericControl("div");
                hgFallbackDiv.ID = "fallbackdiv";
                hgFallbackDiv.Attributes.Add("class", "fallback");

                //Add fallback div into main drop div.
                m_hgcDivDropFile.Controls.Add(hgFallbackDiv);

                // Add controls into main container div.
                hgcMainDiv.Controls.Add(m_hgcDivDropFile);
                hgcMainDiv.Controls.Add(m_hgListOutput);

                cell.Controls.Add(hgcMainDiv);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return cell;
        }

        /// <summary>
        /// Builds the dropFileObj settings for the client and calls initializeDropzone with them.
        /// Strings go through JSEncodeQuoted and become quoted JavaScript literals, while the two
        /// numbers are written bare.
        /// </summary>
        private void AddDropZoneClientScript()
        {
            try
            {
                if (m_hgcDivDropFile == null)
                {
                    return;
                }

                if (!this.Page.ClientScript.IsStartupScriptRegistered("DropFileScript"))
                {
                    // The configured upload size is multiplied by 1024*1024. Example: 10 becomes
                    // 10485760, which is used both as MaxFilesize and for the formatted size in
                    // the error text.
                    int iMaxFileSize = m_di.Application.Config.MaxFileUploadSize * 1024 * 1024;
                    int iMaxFilesAllowed = m_di.Application.Config.MaxFilesTobeUploadedAtOnce;
                    string sFormattedFileSize = CommonWeb.FormattedFileSize(iMaxFileSize);
                    
                    StringBuilder sbJScript = new StringBuilder();
                    sbJScript.AppendLine("var dropFileObj = {};");
                    sbJScript.AppendLine("dropFileObj.AllowedExtensions = " + DornenoGlobal.JSEncodeQuoted(m_di.Application.Config.AllowedFileExtensions) + ";");
                    sbJScript.AppendLine("dropFileObj.DropZoneDefaultMessage = " + DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DROPFILEHERE")) + ";");
                    sbJScript.AppendLine("dropFileObj.EmptyFileSelectedError = " + DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("EMPTYFILESELECTEDERROR")) + ";");
                    sbJScript.AppendLine("dropFileObj.DisallowedFileErrorMessage = " + DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DISALLOWED_FILE")) + ";");
                    sbJScript.AppendLine("dropFileObj.DisallowedFilesDroppedMessage = " + DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DROPFILE_DISALLOWED")) + ";");
                    // The resource text is quoted first and then formatted, so its {0} placeholder
                    // receives the formatted size, or the file count on the next line.
                    sbJScript.AppendLine("dropFileObj.FileSizeExceededErrorMessage = " + string.Format(DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DROPFILE_SIZE_EXCEEDED")), sFormattedFileSize) + ";");
                    sbJScript.AppendLine("dropFileObj.MaxFilesExceededErrorMessage = " + string.Format(DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DROPFILE_COUNT_EXCEEDED")), iMaxFilesAllowed) + ";");
                    sbJScript.AppendLine("dropFileObj.RetryMessage = " + DornenoGlobal.JSEncodeQuoted(this.m_di.Application.LoadString("DROPFILE_RETRY")) + ";");
                    sbJScript.AppendLine("dropFileObj.ListPreviewId = " + DornenoGlobal.JSEncodeQuoted(this.m_hgListOutput.ClientID) + ";");
                    sbJScript.AppendLine("dropFileObj.DropZoneDivId = " + DornenoGlobal.JSEncodeQuoted(this.m_hgcDivDropFile.ClientID) + ";");
                    // Uploads go to the item page short URL followed by this item's key.
                    sbJScript.AppendLine("dropFileObj.Url = " + DornenoGlobal.JSEncodeQuoted(this.Item.Application.Config.ItemPageShortUrl + this.Item.ItemKey) + ";");
                    sbJScript.AppendLine("dropFileObj.LastModifiedText = " + DornenoGlobal.JSEncodeQuoted(this.Item.Application.LoadString("DROPFILE_LAST_MODIFIED_DATE")) + ";");
                    sbJScript.AppendLine("dropFileObj.MaxFiles = " + iMaxFilesAllowed.ToString() + ";");
                    sbJScript.AppendLine("dropFileObj.FileWithoutExtensionError = " + DornenoGlobal.JSEncodeQuoted(this.Item.Application.LoadString("NOFILEEXTENSIONERROR")) + ";");
                    sbJScript.AppendLine("dropFileObj.MaxFilesize = " + iMaxFileSize.ToString() + ";");
                    sbJScript.AppendLine("initializeDropzone(dropFileObj);");

                     // A fresh GUID as the key keeps each registration distinct for ScriptManager.
                     ScriptManager.RegisterStartupScript(this, GetType(), Guid.NewGuid().ToString("N"), sbJScript.ToString(), true);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds a row for the SALUTATION field in books that are both exclusive and
        /// decision-making, and only when the organizational unit table has more than one row. An
        /// empty value gets an editable text field control, and a filled value a read-only label
        /// with the ID lblSALUTATION. The label text is the profile description, or
        /// EDITFORM_INITIATEDBY_LABELTEXT when the profile has no SALUTATION field.
        /// </summary>
        private void LoadOUDropdown(Table ht)
        {
            try
            {
                if (this.Item != null && ItemContainer.IsExclusiveDocumentBook && ItemContainer.DecisionMakingDocumentBook)
                {
                    App dornenoApp = DornenoApplication;
                    HtmlGenericControl lblOUSelector = null;
                    DataTable dtOU = dornenoApp.Item.GetOrganizationalUnitTable(false, true);
                    EditFormTextFieldValue saluationDropDown = null;

                    if (ht != null && dtOU != null && dtOU.Rows.Count > 1)
                    {
                        string currValue = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemDataRow["SALUTATION"]);
                        string profileKey = DornenoGlobal.ConvertNullAndTrim(this.Item.ItemProfileKey);

                        // A FormFields profile is loaded fresh for the item's profile key, only to
                        // find the SALUTATION definition.
                        DornenoProfile profileSalutation = new DornenoProfile(this.Item.Application, profileKey, DornenoProfile.ProfileType.FormFields);
                        profileSalutation.SetMainItem(this.Item);
                        DornenoField afSalutation = profileSalutation.FindField("SALUTATION");

                        string sSalutationFieldLabel = string.Empty;
                        EditFormFieldProperties adfSalutation = null;

                        if (afSalutation != null)
                        {
                            sSalutationFieldLabel = afSalutation.Description;
                            adfSalutation = new EditFormFieldProperties(this.Item, afSalutation);
                        }
                        else
                        {
                            sSalutationFieldLabel = this.Item.Application.LoadString("EDITFORM_INITIATEDBY_LABELTEXT");
                        }

                        if (string.IsNullOrEmpty(currValue))
                        {
                            //Add field value.
                            saluationDropDown = CommonShared.InitWaplUserControl<EditFormTextFieldValue>(this.Page);
                            saluationDropDown.Item = this.Item;
                            saluationDropDown.Properties = adfSalutation;
                        }

                        //Create table row
                        var tr = new TableRow();    // row element
                        tr.CssClass = "editformhierarchyselectorrow";
                        tr.ID = "EFPSTR_" + this.Item.ItemKey;

                        // Create table cell for label.
                        var tdLbl = new TableCell();    // cell element 1
                        tdLbl.CssClass = "editformtablecell";

                        // add label
                        if (this.ItemContainer != null)
                        {
                            EditFormFieldDescription salUserControl = CommonShared.InitWaplUserControl<EditFormFieldDescription>(this.Page);
                            // With a profile field, AddDescription builds and adds its own
                            // description cell, so tdLbl is left out. Without one, the pre-created
                            // description control shows the default text in tdLbl.
                            if (adfSalutation != null)
                            {
                                //Only EditFormDescription control must be of type EditFormDescription.
                                salUserControl = AddDescription(tr, adfSalutation);
                            }
                            else
                            {
                                //Add the default label text with control.
                                salUserControl.Properties.ProfileField.Description = sSalutationFieldLabel;
                                tdLbl.Controls.Add(salUserControl);
                                tr.Controls.Add(tdLbl);
                            }
                        }

                        //Create dummy cell to match the display width of the hyerarchical selector list.
                        tdLbl = new TableCell();
                        tdLbl.CssClass = "editformhierarchyselectorcell";
                        tr.Controls.Add(tdLbl);

                        // Create table cell for text or dropdown.
                        tdLbl = new TableCell();
                        tdLbl.CssClass = "editformhierarchyselectorcell";
                        tdLbl.ID = "EFPSTD_" + this.Item.ItemKey;

                        //Add the field value or user control.
                        if (saluationDropDown != null)
                        {
                            tdLbl.Controls.Add(saluationDropDown);
                        }
                        else
                        {
                            //Read only label.
                            lblOUSelector = new HtmlGenericControl("label");
                            lblOUSelector.ID = "lblSALUTATION";
                            lblOUSelector.InnerText = currValue;
                            tdLbl.Controls.Add(lblOUSelector);
                        }
                        tr.Controls.Add(tdLbl);
                        ht.Controls.Add(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Only in LinkNewItem mode, and only when Page_Init found that the opener's book requires
        /// a role (Page_Init also created m_ddlAddressRoles). It adds a label row with the role
        /// dropdown and then a horizontal rule row spanning three columns.
        /// </summary>
        private void AddAddressRoleDropDown(Table ht)
        {
            try
            {
                if (m_bAddressRoleSelectionMandatory && m_efdMode == EditFormGlobal.EditFormDisplayMode.LinkNewItem)
                {
                    // The third argument becomes the label's AssociatedControlID and matches the
                    // dropdown ID assigned below.
                    var tr = CreateJoinNowFormRow(this.DornenoApplication.LoadString("SELECT_ADDRESSROLE"), "lbl_d_AddressRole", "ddl_e_AddressRole");
                    var tc2 = new TableCell();
                    tc2.CssClass = "editformtablecellformfield";
                    m_ddlAddressRoles.ID = "ddl_e_AddressRole";
                    m_ddlAddressRoles.CssClass = "LabelStyleNoBold";
                    m_ddlAddressRoles.Width = new Unit(424);

                    var roles = ItemRole.GetRoles(this.DornenoApplication, false, true);

                    string sRoleDisplay = string.Empty;
                    string sRoleValue = string.Empty;

                    // Each row of the first roles table becomes one list item, using DISPLAYMEMBER
                    // as the text and VALUEMEMBER as the value, in table order.
                    foreach (DataRow roleRow in roles.Tables[0].Rows)
                    {
                        sRoleDisplay = DornenoGlobal.ConvertNullAndTrim(roleRow["DISPLAYMEMBER"]);
                        sRoleValue = DornenoGlobal.ConvertNullAndTrim(roleRow["VALUEMEMBER"]);
                        
                        m_ddlAddressRoles.Items.Add(new ListItem(sRoleDisplay, sRoleValue));
                    }

                    tc2.Controls.Add(m_ddlAddressRoles);
                    tr.Controls.Add(tc2);

                    ht.Controls.Add(tr);

                    //add the horizontal line after the row.
                    tr = new TableRow();
                    var td3 = new TableCell();
                    td3.ColumnSpan = 3;

                    var hrTag = new HtmlGenericControl("HR");
                    hrTag.Attributes.Add("class", "editformjoinnowline");

                    td3.Controls.Add(hrTag);
                    tr.Cells.Add(td3);

                    ht.Rows.Add(tr);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds the JoinNow rows, only for file main item types. In portal-activate, DMS-only mode
        /// this is a template dropdown; when the in-memory cache enables it, a file description
        /// box; and a rule row whenever either is present. Values are kept in session under keys
        /// suffixed with JoinNowNewItemKey, so they belong to the item being created.
        /// </summary>
        private void AddJoinNowSpecificFields(Table ht)
        {
            try
            {
                App dornenoApp = this.DornenoApplication;
                // The type is wrapped in pipes to match a whole entry of FileMainItemTypes.
                if (dornenoApp.FileMainItemTypes.IndexOf("|" + this.Item.ItemType + "|") >= 0)
                {
                    //Only for file and extfilemap itemtype.
                    TableRow tr = null;
                    TableCell td2 = null;
                    if (dornenoApp.User.CurrentJoinNowAppMode == JoinNowAppMode.PortalActivate &&
                        dornenoApp.User.CurrentJoinNowAppType == JoinNowAppType.DMSOnly)
                    {
                        //Template selection(if required).
                        tr = CreateJoinNowFormRow(this.DornenoApplication.LoadString("SELECT_TEMPLATE"), string.Empty);

                        td2 = new TableCell();
                        td2.CssClass = "editformtablecellformfield";
                        this.m_ddlTemplates.ID = "ddlTemplates";
                        this.m_ddlTemplates.CssClass = "LabelStyleNoBold";
                        this.m_ddlTemplates.Width = new Unit(424);

                        // update the items and then select the correct item
                        string defTemplate = Common.UpdateComboList(m_ddlTemplates, Item.ParentItem);
                        string sSelectedTemplateSessionVar = "JOINNOWSELECTEDTEMPLATE_" + DornenoGlobal.ConvertNullAndTrim(this.Session["JoinNowNewItemKey"]);
                        string sSelectedTemplate = DornenoGlobal.ConvertNullAndTrim(this.Session[sSelectedTemplateSessionVar]);
                        // Example: session empty and default "T1" stores T1 in session without
                        // selecting it here. Session "T2" with default "T1" selects T1 and
                        // overwrites the session value. Session "T2" with no default selects T2.
                        // Both empty selects "0".
                        if (sSelectedTemplate.Length == 0 && defTemplate.Length > 0)
                        {
                            // first time we showed the dropdown, set the default template to the session
                            this.Session[sSelectedTemplateSessionVar] = defTemplate;
                        }
                        else
                        {
                            if(!string.IsNullOrEmpty(defTemplate))
                            {
                                m_ddlTemplates.SelectedValue = defTemplate;
                                this.Session[sSelectedTemplateSessionVar] = defTemplate;

                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "SetDefaultTemplateJS",
                                    "SetTemplateSelection(" + DornenoGlobal.JSEncodeQuoted(defTemplate) + ");", true);
                            }
                            else
                            {
                                // have already selected a template (since the session var contains a value), select that one
                                m_ddlTemplates.SelectedValue = sSelectedTemplate.Length > 0 ? sSelectedTemplate : "0";
                            }
                        }
                        m_ddlTemplates.Attributes.Add("onchange", "UpdateTemplateSelection(this);");

                        td2.Controls.Add(m_ddlTemplates);
                        tr.Controls.Add(td2);

                        ht.Controls.Add(tr);
                    }

                    #region "SHOW FILE DESCRIPTION FIELD"

                    // A missing cache entry means the description row is not shown; the mandatory
                    // flag and the maximum length are read the same way.
                    bool bFileDescriptionEnabled = false;
                    if (dornenoApp.Cache.InMemoryCache.Contains("JOINNOWFILEDESCRIPTIONENABLED"))
                    {
                        bFileDescriptionEnabled = DornenoGlobal.ConvertNullToBool(dornenoApp.Cache.InMemoryCache["JOINNOWFILEDESCRIPTIONENABLED"]);
                    }

                    if (bFileDescriptionEnabled)
                    {
                        bool bFileDescriptionMandatory = false;
                        if (dornenoApp.Cache.InMemoryCache.Contains("JOINNOWFILEDESCRIPTIONMANDATORY"))
                        {
                            bFileDescriptionMandatory = DornenoGlobal.ConvertNullToBool(dornenoApp.Cache.InMemoryCache["JOINNOWFILEDESCRIPTIONMANDATORY"]);
                        }
                        string sDescriptionLabel = dornenoApp.LoadString("JOINNOWFILEDESCRIPTION");
                        if (bFileDescriptionMandatory)
                        {
                            // The " *" suffix is the only sign of a mandatory description this
                            // method gives.
                            sDescriptionLabel += " *";
                        }
                        tr = CreateJoinNowFormRow(sDescriptionLabel, "lblJoinNowFileDescription");

                        td2 = new TableCell();
                        td2.CssClass = "editformtablecellformfield";
                        TextBox txtDescription = new TextBox();
                        // A static client ID keeps the rendered id exactly
                        // "txtJoinNowFileDescription" for client script.
                        txtDescription.ClientIDMode = System.Web.UI.ClientIDMode.Static;
                        txtDescription.ID = "txtJoinNowFileDescription";
                        txtDescription.CssClass = "LabelStyleNoBold";
                        txtDescription.Width = new Unit(400);

                        int iMaxDescLen = 250;
                        // MaxLength is set only when JOINNOWMAXFILEDESCLENGTH is cached; otherwise
                        // this method sets no limit on the box.
                        if (dornenoApp.Cache.InMemoryCache.Contains("JOINNOWMAXFILEDESCLENGTH"))
                        {
                            //Max allowed file description length is 250 characters.
                            iMaxDescLen = DornenoGlobal.ConvertNullToInt32(dornenoApp.Cache.InMemoryCache["JOINNOWMAXFILEDESCLENGTH"]);
                            txtDescription.MaxLength = iMaxDescLen;
                        }
                        // The text comes back from the per-item session value, and
                        // UpdateFileDescription runs on the client when it changes.
                        string sSessionKeyFileDesc = "JOINNOWFILEDESCRIPTIONVALUE_" + DornenoGlobal.ConvertNullAndTrim(this.Session["JoinNowNewItemKey"]);
                        txtDescription.Text = DornenoGlobal.ConvertNullAndTrim(Session[sSessionKeyFileDesc]);
                        txtDescription.Attributes.Add("onchange", "UpdateFileDescription(this);");
                        txtDescription.Attributes.Add("aria-label", "txtJoinNowFileDescription");

                        // This is the focus source in JoinNow, because Page_Load skips
                        // SetFormFocus there.
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "onload",
                            "var m_sFirstfield=" + DornenoGlobal.JSEncodeQuoted(txtDescription.ClientID) + ";", true);
                        td2.Controls.Add(txtDescription);
                        tr.Controls.Add(td2);
                        ht.Controls.Add(tr);
                    }
                    #endregion //SHOW FILE DESCRIPTION FIELD

                    // && binds tighter than ||, so the rule row follows whenever the description
                    // row or the template row was added.
                    if (bFileDescriptionEnabled ||
                        dornenoApp.User.CurrentJoinNowAppMode == JoinNowAppMode.PortalActivate &&
                        dornenoApp.User.CurrentJoinNowAppType == JoinNowAppType.DMSOnly)
                    {
                        //horizontal line 
                        tr = new TableRow();
                        TableCell td = new TableCell();
                        td.ColumnSpan = 3;

                        HtmlGenericControl hrTag = new HtmlGenericControl("HR");
                        hrTag.Attributes.Add("class", "editformjoinnowline");

                        td.Controls.Add(hrTag);
                        tr.Cells.Add(td);

                        ht.Rows.Add(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns a row with a label cell and an empty button-column cell; the caller appends the
        /// third, value cell. The label text is HTML-encoded because Label renders Text as markup.
        /// A static ID is given only when sControlId is non-empty. Exceptions are traced and the
        /// row is still returned.
        /// </summary>
        private static TableRow CreateJoinNowFormRow(string sLabelText, string sControlId, string sAssociatedControlID = null)
        {
            TableRow tr = new TableRow();   // row element
            try
            {
                tr.CssClass = "editformtablerow";
                //Add description in the first cell.
                TableCell td1 = new TableCell();
                td1.CssClass = "editformtablecell";
                var lblTemplateDesc = new Label();
                lblTemplateDesc.Text = DornenoGlobal.HtmlEncode(sLabelText);
                lblTemplateDesc.CssClass = "editformfielddesc";
                lblTemplateDesc.Style.Add(HtmlTextWriterStyle.PaddingLeft, "30px");
                if (sAssociatedControlID != null) {
                    lblTemplateDesc.AssociatedControlID = sAssociatedControlID;
                }

                if (sControlId != null && sControlId.Length > 0)
                {
                    lblTemplateDesc.ID = sControlId;
                    lblTemplateDesc.ClientIDMode = System.Web.UI.ClientIDMode.Static;
                }

                td1.Controls.Add(lblTemplateDesc);
                tr.Controls.Add(td1);

                //This is requted to make description aligned.
                var td0 = new TableCell();
                td0.CssClass = "editformtablecellbuttonfield";
                tr.Controls.Add(td0);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return tr;
        }

        /// <summary>
        /// Creates the top-aligned handler cell spanning iRowSpan rows; AddCollapsiblePanel and
        /// optionally AddDropFileControl fill it.
        /// </summary>
        private TableCell CreateThumbnailCell(int iRowSpan)
        {
            TableCell cell = new TableCell();
            try
            {
                cell.ID = "tcThumb";
                cell.RowSpan = iRowSpan;
                cell.VerticalAlign = VerticalAlign.Top;
                cell.CssClass = "thumb-container";
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return cell;
        }

        /// <summary>
        /// Determined if it is allowed to add the hierarchical selector
        /// </summary>
        /// <returns>True if it is allowed to add the hierarchical selector</returns>
        private bool AllowToAddHierarchicalSeletor()
        {
            // True by default. It turns false only in LinkNewItem, LinkFile or JoinNow for a
            // document whose exclusive parent folder lies in a NoEquBook book. An exception keeps
            // true.
            bool ret = true;
            try
            {
                if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.LinkNewItem ||
                    this.DisplayMode == EditFormGlobal.EditFormDisplayMode.LinkFile || m_bIsJoinNow)
                {
                    if (this.Item as IGaltaNiaDocument != null)
                    {
                        IGaltaNiaFolder parentFolder = (this.Item as IGaltaNiaDocument).ExclusiveParentFolderItem;
                        if (parentFolder != null && parentFolder.Container.CheckBookProperty(App.BookProperty.NoEquBook))
                        {
                            ret = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return ret;
        }

        /// <summary>
        /// Add the extra address type drop drown
        /// </summary>
        /// <param name="ht">the table in which the dropdown is added</param>
        private void AddExtraAddressTypeDropDown(Table ht)
        {
            // Adds two rows: a horizontal rule across three columns, then a row with a two-column
            // empty cell and the address type control bound to this item as a contact.
            try
            {
                var tr = new TableRow();
                var td1 = new TableCell();
                td1.ColumnSpan = 3;
                td1.Controls.Add(new HtmlGenericControl("HR"));
                tr.Cells.Add(td1);
                ht.Rows.Add(tr);
                
                tr = new TableRow();
                var leftSpace = new TableCell();
                leftSpace.ColumnSpan = 2;
                tr.Cells.Add(leftSpace);

                var td2 = new TableCell();
                var ctlDropDown = CommonShared.InitWaplUserControl<EditFormAddressTypeDropDown>(this.Page);
                ctlDropDown.ContactItem = this.Item as IGaltaNiaContact;
                td2.Controls.Add(ctlDropDown);
                tr.Cells.Add(td2);
                ht.Rows.Add(tr);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Add a field group separator
        /// </summary>
        /// <param name="ht">the table to add the field to</param>
        /// <param name="dornenoField">field properties of the first field in the block</param>
        /// <param name="sGroupLabel">the label to be displayed</param>
        /// <returns>the group separator control that was added</returns>
        private Dorneno.TorraDex.EditFormControls.EditFormGroupSeparator AddGroupSeparator(Table ht, DornenoField dornenoField, string sGroupLabel)
        {
            // The collapse state comes from the user's app status key "<profile key>_COLLAPSE" for
            // the parent book, defaulting to "0", which means expanded. Clicking the cell calls
            // ExpandOrCollapseFieldGroup with this control's ClientID and the profile key. Null is
            // returned when ht or the field is null or an exception occurs.
            Dorneno.TorraDex.EditFormControls.EditFormGroupSeparator efGroup = null;

            try
            {
                if (ht != null && dornenoField != null)
                {
                    efGroup = CommonShared.InitWaplUserControl<EditFormGroupSeparator>(this.Page);
                    var deffp = new EditFormFieldProperties(Item, dornenoField);
                    efGroup.Item = Item;
                    efGroup.Properties = deffp;
                    efGroup.Properties.ProfileKey = dornenoField.ProfileKey;
                    efGroup.Collapse = DornenoGlobal.ConvertNullToBool(Item.Application.User.GetAppStatus(this.Item.ParentItem, 1, efGroup.Properties.ProfileKey + "_COLLAPSE", "0"));
                    efGroup.GroupLabel = sGroupLabel;
                    var tr = new TableRow();
                    tr.CssClass = "editformrulerrow";
                    var td = new TableCell();
                    td.CssClass = "editformrulercell";
                    // On the bulk page every separator after the first row is split: a separator
                    // cell without span, a spacer cell and a two-column blank label with a rule.
                    // In every other case a single cell spans 3 columns, or 4 on the bulk page.
                    bool isInMenuTab = ht.Rows.Count > 0 && this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk;
                    if (!isInMenuTab)
                    {
                        td.ColumnSpan = this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk ? 4 : 3;
                    }
                    string Script = "{return ExpandOrCollapseFieldGroup("
                        + DornenoGlobal.JSEncodeQuoted(this.ClientID) + ","
                        + DornenoGlobal.JSEncodeQuoted(efGroup.Properties.ProfileKey)
                        + ")}";
                    td.Attributes.Add("OnClick", Script);
                    td.Controls.Add(efGroup);
                    tr.Controls.Add(td);

                    if (isInMenuTab)
                    {
                        var emptyCell = new TableCell();
                        emptyCell.Attributes.Add("style", "background:url('images/frmspacer.gif');");
                        tr.Controls.Add(emptyCell);

                        var td2 = new TableCell();
                        td2.CssClass = "editformrulercell";
                        td2.ColumnSpan = 2;
                        td2.Controls.Add(new LiteralControl(
                            "<span class='editformgrouplabel'>&nbsp;</span><hr>"));
                        tr.Controls.Add(td2);
                    }
                    ht.Rows.Add(tr);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return efGroup;
        }

        /// <summary>
        /// Create a Hierarchical Selector
        /// </summary>
        /// <param name="ht">the table to add the selector to</param>
        private void AddHierarchySelector(Table ht)
        {
            // Adds a three-cell row: the hierarchy field description as label, an empty middle
            // cell and the selector control in a cell with ID EFHSTD_ plus the item key. " *" is
            // appended when the hierarchy's root book is marked mandatory.
            Dorneno.TorraDex.EditFormControls.EditFormHierarchySelector ctlHierarchySelector = null;
            try
            {
                if (ht != null)
                {
                    ctlHierarchySelector = CommonShared.InitWaplUserControl<EditFormHierarchySelector>(this.Page);
                    ctlHierarchySelector.Item = this.Item;

                    var tr = new TableRow();    // row element
                    tr.CssClass = "editformhierarchyselectorrow";
                    tr.ID = "EFHSTR_" + this.Item.ItemKey;

                    var tdLbl = new TableCell();    // cell element 1
                    tdLbl.CssClass = "editformhierarchyselectorlblcell";
                    if (ItemContainer != null)
                    {
                        var lblElement = new HtmlGenericControl("label");
                        lblElement.ID = "HBDDL_d_" + ItemContainer.HierarchyFieldDescription;
                        lblElement.InnerText = ItemContainer.HierarchyFieldDescription;
                        tdLbl.Controls.Add(lblElement);

                        if (ItemContainer.HierarchicalRootBookKey.Length > 0)
                        {
                            IGaltaNiaContainer rootContainer = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemContainer.HierarchicalRootBookKey, DornenoApplication, "CONTAINER") as IGaltaNiaContainer;
                            
                            if (rootContainer != null && rootContainer.CheckBookProperty(App.BookProperty.Mandatory))
                            {
                                lblElement.InnerText += " *";
                            }
                        }
                    }
                    tr.Controls.Add(tdLbl);

                    tdLbl = new TableCell();    // cell element 2
                    tdLbl.CssClass = "editformhierarchyselectorcell";
                    tr.Controls.Add(tdLbl);

                    tdLbl = new TableCell();    // cell element 3
                    tdLbl.CssClass = "editformhierarchyselectorcell";
                    tdLbl.ID = "EFHSTD_" + this.Item.ItemKey;
                    tdLbl.Controls.Add(ctlHierarchySelector);
                    tr.Controls.Add(tdLbl);

                    ht.Controls.Add(tr);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Create a dropdown with the initiated by address of an outging envelope
        /// </summary>
        /// <param name="ht">the table to add the selector to</param>
        private void AddInitiatedBySelector(Table ht)
        {
            // For directing or contracting partner books with a container URL, this adds a row
            // showing the item's URL field. A directing partner gets a text field control; a
            // contracting partner gets a label plus a hidden input with the ID HBDDL_t_e_URL. The
            // label text is the URL field's profile description, or
            // EDITFORM_INITIATEDBY_LABELTEXT.
            string initUrl = DornenoGlobal.ConvertNullAndTrim(this.ItemContainer.ItemDataRow["URL"]);

            if (ItemContainer.IsDirectingPartner || ItemContainer.IsContractingPartner)
            {
                if (!string.IsNullOrEmpty(initUrl))
                {
                    EditFormTextFieldValue initValueDropDown = null;
                    HtmlGenericControl initValueLabel = null;
                    try
                    {
                        if (ht != null)
                        {
                            string sValue = string.Empty;

                            #region InitiatedBy

                            sValue = DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["URL"]);
                            var hf = new HtmlInputHidden();
                            if (ItemContainer.IsContractingPartner)
                            {
                                //In case of external customer folder, we will have single formfield. Defined in config file of DornenoDmsWebGeneral.

                                //If the url is empty, it could be that the env itemtyppe does not have EXTERNALSENDER directly, but rather a EXTERNALSENDERFLEX
                                //Hence, we need to act as if the sender EXTERNALALLOWEDSENDER is used
                                if (string.IsNullOrEmpty(sValue))
                                {
                                	// For a contracting partner an empty value becomes the
                                	// configured customer ID in lower case.
                                	sValue = this.Item.Application.Config.ZtcCustomerId.ToLower();
                                }
                                hf.ID = "HBDDL_t_e_URL";
                                // The hidden input keeps the raw code. A few lines below, sValue
                                // and the item's URL column are replaced by the partner's customer
                                // name, so the label shows the name while the hidden value holds
                                // the code.
                                hf.Value = sValue;
                            }
                            string profileKey = DornenoGlobal.ConvertNullAndTrim(Item.ItemProfileKey);

                            DornenoProfile profileSenderEx = new DornenoProfile(Item.Application, profileKey, DornenoProfile.ProfileType.FormFields);
                            profileSenderEx.SetMainItem(Item);
                            DornenoField afUrl = profileSenderEx.FindField("URL");
                            
                            string sInitiatedByLabel = string.Empty;
                            
                            if (afUrl != null)
                            {
                                sInitiatedByLabel = afUrl.Description;
                            }
                            
                            if (string.IsNullOrEmpty(sInitiatedByLabel))
                            {
                                //If the profile does not exists, show default label
                                sInitiatedByLabel = Item.Application.LoadString("EDITFORM_INITIATEDBY_LABELTEXT");
                            }
                            if (!string.IsNullOrEmpty(sValue))
                            {
                                //Get name from customer code.
                                sValue = ItemContainer.GetPartnerCustomerName(sValue);
                                Item.ItemDataRow["URL"] = sValue;
                            }

                            //This control(read only label) does not lead to another business object.
                            if (afUrl != null && afUrl.TableLevel > 0)
                            {
                                afUrl.TableLevel = 0;
                            }

                            initValueDropDown = CommonShared.InitWaplUserControl<EditFormTextFieldValue>(this.Page);
                            EditFormFieldProperties adfInitOrSharedWith = new EditFormFieldProperties(Item, afUrl);
                            initValueDropDown.Properties = adfInitOrSharedWith;
                            initValueDropDown.Item = this.Item;

                            //Create table row.
                            var tr = new TableRow();
                            tr.CssClass = "editformhierarchyselectorrow";
                            tr.ID = "EFPSTR_" + this.Item.ItemKey;

                            // Create first table cell.
                            var tdLbl = new TableCell();
                            tdLbl.CssClass = "editformtablecell";
                            if (this.ItemContainer != null)
                            {
                                var lblElement = new HtmlGenericControl("label");
                                lblElement.ID = "DPDDL_d_InitiatedBy";
                                lblElement.Attributes.Add("class", "editformfielddesc");
                                lblElement.InnerText = sInitiatedByLabel;
                                tdLbl.Controls.Add(lblElement);
                            }
                            tr.Controls.Add(tdLbl);

                            // Create second table cell.
                            tdLbl = new TableCell();
                            tdLbl.CssClass = "editformhierarchyselectorcell"; //EF_TABLE
                            tr.Controls.Add(tdLbl);

                            // Create third table cell.
                            tdLbl = new TableCell();
                            tdLbl.CssClass = "editformhierarchyselectorcell"; //EF_TABLE
                            tdLbl.ID = "EFPSTD_" + this.Item.ItemKey;
                            if (initValueDropDown != null && ItemContainer.IsDirectingPartner)
                            {
                                tdLbl.Controls.Add(initValueDropDown);
                            }
                            else
                            {
                                if (ItemContainer.IsContractingPartner)
                                {
                                    initValueLabel = new HtmlGenericControl("label");
                                    initValueLabel.ID = "lblInitiatedBy";
                                    initValueLabel.InnerText = sValue;
                                    tdLbl.Controls.Add(hf);
                                }
                                tdLbl.Controls.Add(initValueLabel);
                            }
                            tr.Controls.Add(tdLbl);
                            
                            ht.Controls.Add(tr);
                            #endregion
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Create a dropdown with the 'Shared With' address of an incoming envelope/document
        /// </summary>
        /// <param name="ht">the table to add the selector to</param>
        private void AddSharedDocumentSelector(Table ht)
        {
            // For an existing document, this adds a 'shared with' row with a partner selector
            // control. It requires the exclusive parent folder to exist, its book to be a
            // directing partner and the folder to have a URL. When the folder has no container,
            // one is built from the folder's parent item.
            IGaltaNiaFolder mainFolder = null;
            IGaltaNiaContainer container = null;

            if (this.Item as IGaltaNiaDocument != null)    //an incoming document
            {
                IGaltaNiaDocument doc = this.Item as IGaltaNiaDocument;
                if (doc.Exists)
                {
                    mainFolder = doc.ExclusiveParentFolderItem;
                    container = mainFolder.Container;
                    if (container == null)
                    {
                        //Need to create manually, when zero document are there during axs search.
                        container = new GaltaNiaContainer(mainFolder.ParentItem, mainFolder.Application);
                    }
                }
            }

            if (mainFolder != null && container != null && container.IsDirectingPartner && mainFolder.Exists)
            {
                string itemUrl = mainFolder.ItemDataRow["URL"].ToString();
                EditFormPartnerSelector initValueDropDown = null;
                try
                {
                    //If main folder has one customer(each customer is registered as a separate book), we need to show that name as label.
                    if (ht != null && !string.IsNullOrWhiteSpace(itemUrl))
                    {
                        string sValue = string.Empty;
                        var hf = new HtmlInputHidden();
                        string profileKey = DornenoGlobal.ConvertNullAndTrim(Item.ItemProfileKey);

                        
                        DornenoProfile profileSenderEx = new DornenoProfile(Item.Application, profileKey, DornenoProfile.ProfileType.FormFields);
                        profileSenderEx.SetMainItem(Item);

                        DornenoField afUrl = profileSenderEx.FindField("URL");
                        
                        string sSharedWithLabel = string.Empty;
                        
                        if (afUrl != null)
                        {
                            sSharedWithLabel = afUrl.Description;
                        }
                        
                        if (string.IsNullOrEmpty(sSharedWithLabel))
                        {
                            sSharedWithLabel = Item.Application.LoadString("EDITFORM_SHAREDWITH_LABELTEXT");
                        }
                        
                        if (string.IsNullOrEmpty(sValue))
                        {
                            initValueDropDown = CommonShared.InitWaplUserControl<EditFormPartnerSelector>(this.Page);
                            initValueDropDown.Item = this.Item;
                        }


                        //Create table row.
                        var tr = new TableRow();
                        tr.CssClass = "editformhierarchyselectorrow";
                        tr.ID = "EFPSTR_" + this.Item.ItemKey;

                        // Create first table cell.
                        var tdLbl = new TableCell();
                        tdLbl.CssClass = "editformtablecell";
                        if (this.ItemContainer != null)
                        {
                            var lblElement = new HtmlGenericControl("label");
                            lblElement.ID = "DPDDL_d_InitiatedBy";
                            lblElement.Attributes.Add("class", "editformfielddesc");
                            lblElement.InnerText = sSharedWithLabel;
                            tdLbl.Controls.Add(lblElement);
                        }
                        tr.Controls.Add(tdLbl);

                        // Create second table cell.
                        tdLbl = new TableCell();

                        tdLbl.CssClass = "editformhierarchyselectorcell"; //EF_TABLE
                        tr.Controls.Add(tdLbl);

                        // Create third table cell.
                        tdLbl = new TableCell();
                        tdLbl.CssClass = "editformhierarchyselectorcell"; //EF_TABLE
                        tdLbl.ID = "EFPSTD_" + this.Item.ItemKey;
                        if (string.IsNullOrEmpty(sValue) && initValueDropDown != null)
                        {
                            tdLbl.Controls.Add(initValueDropDown);
                        }
                        
                        tr.Controls.Add(tdLbl);
                        ht.Controls.Add(tr);
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Only folder items get these links: main and sub folder links always, and an
        /// equivalent-folder link when the configuration allows it. Each link appears only when
        /// related items exist.
        /// </summary>
        private void AddViewFoldersLink(Table ht)
        {
            try
            {
                App dornenoApp = this.DornenoApplication;
                if (string.Compare(this.Item.ItemType, "FOLDER", true) == 0)
                {
                    AddViewFoldersLinkInternal(ht, FolderRelType.MainFolder);
                    AddViewFoldersLinkInternal(ht, FolderRelType.SubFolder);

                    if (dornenoApp.Config.AllowEquivalentRelationshipForFolder)
                    {
                        AddViewFoldersLinkInternal(ht, FolderRelType.Equivalent);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// This method should only be called in case of a folder item.
        /// </summary>
        /// <param name="ht">the editform table</param>
        /// <param name="folderRelType">the first or second folder of a relation</param>
        private void AddViewFoldersLinkInternal(Table ht, FolderRelType folderRelType)
        {
            // The link text is read from the SydaFen global resource and custom names are
            // replaced; a "%1" in it becomes the related count. Main folders are counted as
            // parents through FOLDERFOLD, and the other kinds as children. Example: 3 subfolders
            // gives text with "3", an onclick with an empty key and a postback href. One subfolder
            // puts its key into the onclick and sets no href.
            try
            {
                bool bAdd = false;
                string sLinkResource = string.Empty;
                string sHyperLinkId = string.Empty;
                string sHref = string.Empty;
                string sViewFoldersForField = string.Empty;
                string sOnClickHandler = string.Empty;
                string sParam1 = string.Empty;
                string linkText = string.Empty;
                App dornenoApp = this.DornenoApplication;

                if (folderRelType == FolderRelType.MainFolder || folderRelType == FolderRelType.SubFolder)
                {
                    bool isSubFolder = (folderRelType == FolderRelType.SubFolder);
                    //Determine what we can search for.
                    sLinkResource = isSubFolder ? "EditFormGrid_ViewSubFolders" : "EditFormGrid_ViewMainFolders";

                    sViewFoldersForField = "FOLDERFOLD";    //For main folder, we wall use FOLDERFOLD search field, for subfolder FOLDERFOLD.

                    sOnClickHandler = "{ return ViewLinkedItem("
                            + DornenoGlobal.JSEncodeQuoted(Item.ItemKey) + ",'FOLDER','FOLDERFOLD',"
                            + (isSubFolder ? "true" : "false") + ", '%1',"
                            + (isSubFolder ? "false" : "true") + "); }";
                    sHref = "javascript:__doPostBack('MainEditForm_tabMain_tabOTHER_aFOLDERFOLD|" + (isSubFolder ? "1" : "0") + "','')";
                    sParam1 = "%1";
                    sHyperLinkId = "a" + (isSubFolder ? "SubFolders" : "MainFolder");
                }
                else if (folderRelType == FolderRelType.Equivalent)
                {
                    sLinkResource = "EditFormGrid_ViewEquFolders";

                    sViewFoldersForField = "FOLDERFOLDEREQU";    //Need to search using FOLDERFOLDEREQU, in either case (main and sub folder).

                    sOnClickHandler = "{ return ViewLinkedItem("
                        + DornenoGlobal.JSEncodeQuoted(Item.ItemKey) + ",'FOLDER','FOLDERFOLDEREQU',true, '%1',false); }";
                    sHref = "javascript:__doPostBack('MainEditForm_tabMain_tabOTHER_aFOLDERFOLDEREQU','')";
                    sHyperLinkId = "aEquFolders";
                    sParam1 = "%1";
                }

                linkText = DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", sLinkResource));
                linkText = dornenoApp.ReplaceCustomNames(linkText, dornenoApp.User.Language);

                //First find out how many related items there are
                //CountChildren will adjust the search field if relation type = "Other" to handle the FOLDERFOLDEREQU field on the back end
                int iRelatedItemsCount = -1;
                if (folderRelType == FolderRelType.MainFolder)
                {
                    iRelatedItemsCount = dornenoApp.Item.CountParents(this.Item.ItemKey, "FOLDER", "FOLDERFOLD");
                }
                else
                {
                    iRelatedItemsCount = dornenoApp.Item.CountChildren(this.Item.ItemKey, "FOLDER", sViewFoldersForField);
                }
                if (iRelatedItemsCount > 0 && linkText.Length > 0)
                {
                    bAdd = true;
                    linkText = linkText.Replace(sParam1, iRelatedItemsCount.ToString());
                    if (iRelatedItemsCount == 1)
                    {
                        // The direction argument is false only for main folders; sub and
                        // equivalent folders read related keys the other way.
                        string[] rels = this.Item.GetRelItemKeys("FOLDER", sViewFoldersForField, (folderRelType == FolderRelType.MainFolder ? false : true));

                        if (rels != null && rels.Length > 0)
                        {
                            sOnClickHandler = sOnClickHandler.Replace(sParam1, rels[0]);
                        }
                    }
                    else
                    {
                        sOnClickHandler = sOnClickHandler.Replace(sParam1, string.Empty);
                    }
                }


                if (bAdd)
                {
                    var divRelLinks = new HtmlGenericControl("div");
                    divRelLinks.Attributes.Add("class", "editformviewfoldersmessage");

                    var relLink = new HtmlGenericControl("a");
                    relLink.ID = sHyperLinkId;
                    if (iRelatedItemsCount > 1)
                    {
                        relLink.Attributes["href"] = sHref;
                    }
                    relLink.Attributes["onclick"] = sOnClickHandler;
                    relLink.Attributes["class"] = "editformviewfolderslink";
                    relLink.InnerText = linkText;
                    divRelLinks.Controls.Add(relLink);
                    AddMessageDiv(ht, divRelLinks);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Places a message into cell 0 of row 0. Only when the table is empty, a row with the ID
        /// trMsg is created first: three cells for DOCUMENT items, or one cell spanning three
        /// columns for other types.
        /// </summary>
        private void AddMessageDiv(Table ht, HtmlGenericControl hgc)
        {
            try
            {
                int intCell = 0;
                if (ht.Rows.Count == 0)
                {
                    var tr1 = new TableRow();
                    tr1.ID = "trMsg";
                    var td1 = new TableCell();
                    if (string.Compare(this.Item.ItemType, "DOCUMENT", true) == 0)
                    {
                        tr1.Cells.Add(td1);
                        td1 = new TableCell();
                        tr1.Cells.Add(td1);
                        td1 = new TableCell();
                    }
                    else
                    {
                        intCell = 0;
                        td1.ColumnSpan = 3;
                    }

                    tr1.Cells.Add(td1);
                    ht.Rows.Add(tr1);
                }
                ht.Rows[0].Cells[intCell].Controls.Add(hgc);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// add a hidden field for each field containing a postal code look up button
        /// </summary>
        private void InsertPostalCodeFields()
        {
            // Adds one hidden input per lookup field, with the ID PostalCodeLookup_ plus the
            // upper-cased field name, directly under this control and after the form div.
            try
            {
                foreach (KeyValuePair<string, string> kvpField in m_dicPostalCodeFields)
                {
                    HtmlInputHidden tr = new HtmlInputHidden();
                    tr.ID = "PostalCodeLookup_" + kvpField.Key;
                    this.Controls.Add(tr);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// fill a hidden field with the client IDs of the address detail fields that must be filled
        /// </summary>
        private void RegisterPostalCodeFields()
        {
            // Appends, in PreRender, the ClientID of each target field's value control to that
            // hidden input, joined by '|'. Example: a value "ZIP|CITY" gives two ClientIDs
            // separated by '|'. Each part is used directly as a key into m_dicEditFormFields. A
            // target without an entry throws, and the catch skips every target after it.
            try
            {
                // process userloadable fields
                if (m_dicPostalCodeFields != null && m_dicPostalCodeFields.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvpField in m_dicPostalCodeFields)
                    {
                        string sCtrlId = "PostalCodeLookup_" + kvpField.Key;
                        Control ctrl = this.FindControl(sCtrlId);
                        if (ctrl != null)
                        {
                            HtmlInputHidden hf = (HtmlInputHidden)ctrl;
                            string[] sFields = kvpField.Value.Split('|');
                            for (int iCtr = 0; iCtr < sFields.Length; iCtr++)
                            {
                                if (!string.IsNullOrEmpty(hf.Value))
                                {
                                    hf.Value += "|";
                                }

                                hf.Value += m_dicEditFormFields[sFields[iCtr]].Properties.ContentControl.ClientID;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Adds a field outside any group.
        /// </summary>
        private void AddField(Table ht, DornenoField dfFieldProperties)
        {
            AddField(null, ht, dfFieldProperties);
        }

        /// <summary>
        /// Builds one field row. Its ID is tr_ plus the lower-cased field name, and its cells are
        /// description, bulk checkbox (bulk page only), button cell and value control. The bulk
        /// page keeps a real button only for the item's folder table field and uses an empty cell
        /// otherwise. Rows in a group record their ClientID in the separator and get the hidden-row
        /// CSS class when the group starts collapsed. The first non-read-only field becomes the
        /// default focus field.
        /// </summary>
        private void AddField(EditFormGroupSeparator efGroupSeparator, Table ht, DornenoField dfFieldProperties)
        {
            try
            {
                if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk || this.DisplayMode == EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow)
                {
                    if (dfFieldProperties.ReadOnly)
                    {
                        //In case of bulk edit, no need to show read only fields.
                        return;
                    }
                }

                EditFormFieldProperties adf = new EditFormFieldProperties(this.Item, dfFieldProperties); // EditFormFieldProperties object containing profile record for this field
                var tr = new TableRow();    // row element
                tr.CssClass = "editformtablerow";
                tr.ID = "tr_" + dfFieldProperties.Field.ToLower();
                EditFormFieldDescription efdDescription = AddDescription(tr, adf);

                if (this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPageBulk)
                {
                    AddCheckBoxToTableRow(tr, adf, "editformgridproject");
                    adf.DisplayMode = this.DisplayMode;
                    if (string.Compare(dfFieldProperties.Field, this.Item.FolderTableField(), true) == 0) 
                    {
                        //Only show for the 'Folder' field.
                        //Button will show to the user to enter a new sub tab.
                        AddButton(tr, adf);
                    }
                    else
                    {
                        TableCell tcEmpty = new TableCell();
                        tr.Controls.Add(tcEmpty);
                    }
                }
                else if (string.Compare(Item.ItemType, "WORKFLOWLINKINSTANCE", true) == 0 &&
                    string.Compare("TEXT3", dfFieldProperties.Field, true) == 0 &&
                    this.DisplayMode == EditFormGlobal.EditFormDisplayMode.ItemPage)
                {
                    //handlers show 10KB
                    adf.IsWorkflowInstanceHandlerField = true;
                    // The handler field of a workflow link instance on the item page is flagged
                    // and its used length is raised to 10000.
                    adf.ProfileField.UsedLen = 10000;
                    AddButton(tr, adf);
                }
                else
                {
                    AddButton(tr, adf);
                }

                AddFieldContents(tr, adf, efdDescription);
                if (efGroupSeparator != null && efGroupSeparator.GroupedRowIds != null)
                {
                    efGroupSeparator.GroupedRowIds.Add(tr.ClientID);
                    if (efGroupSeparator.Collapse)
                    {
                        tr.CssClass = "editformhidetablerow";
                    }
                }
                ht.Controls.Add(tr);
                if (!adf.IsReadonly && m_sFocusField.Length == 0)
                {
                    // set the focus to any first updatable field, might be overruled when a specific field is requested in the query string
                    m_sFocusField = dfFieldProperties.Field;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds a 250px spacer row at the end of the table, except for a QR splitter page shown in
        /// the QRDefaultValuesForm window.
        /// </summary>
        private void AddBottomSpace(Table ht)
        {
            bool addBottomSpace = true;

            // Don't show space at bottom for qr splitter page
            if (this.Item as IGaltaNiaQrSplitterPage != null &&
                string.Compare(DornenoGlobal.ConvertNullAndTrim(Item.DisplayContext["WindowName"]), "QRDefaultValuesForm", true) == 0)
            {
                addBottomSpace = false;
            }

            if (addBottomSpace)
            {
                var tr = new TableRow();    // row element
                tr.CssClass = "editformtablerow";
                tr.ID = "tr_ExtraAddressDropdown";
                tr.Attributes.Add("style", "border-top: 1px solid white;");
                var td = new TableCell();
                td.Attributes.Add("style", "height:250px;text-align:center");
                tr.Cells.Add(td);

                ht.Rows.Add(tr);
            }
        }

        /// <summary>
        /// Returns the description control, so AddFieldContents can later set its ForControl;
        /// returns null if an exception occurs.
        /// </summary>
        private EditFormFieldDescription AddDescription(TableRow tr, EditFormFieldProperties adf)
        {
            try
            {
                EditFormFieldDescription efdDescription = CommonShared.InitWaplUserControl<EditFormFieldDescription>(this.Page);

                AddFormControlToTableRow(tr, efdDescription, adf);

                return efdDescription;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// A button whose properties carry postal-code targets is recorded under the upper-cased
        /// field name. A repeated name throws on Add after the button cell has been placed, and the
        /// catch traces it.
        /// </summary>
        private void AddButton(TableRow tr, EditFormFieldProperties adf)
        {
            try
            {
                EditFormButton ctlEFB = CommonShared.InitWaplUserControl<EditFormButton>(this.Page);

                AddFormControlToTableRow(tr, ctlEFB, adf, "editformtablecellbuttonfield");

                if (ctlEFB.Properties.PostalCodeFields.Length > 0)
                {
                    m_dicPostalCodeFields.Add(adf.ProfileField.Field.ToUpper(), ctlEFB.Properties.PostalCodeFields);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Picks the value control. Read-only fields outside the bulk modes get a read-only value
        /// control. String and Number get a scan browser or a text field, Date gets a date control
        /// and YesNo a boolean control. Other types leave efb null, so an empty cell is added. The
        /// control is registered under the upper-cased field name and linked to its description.
        /// </summary>
        private void AddFieldContents(TableRow tr, EditFormFieldProperties adf, EditFormFieldDescription effdDescription)
        {
            try
            {
                EditFormField efb = null; // EditFormField object, should be specific enough to get a reference to the value control
                if (adf.IsReadonly &&
                    this.DisplayMode != EditFormGlobal.EditFormDisplayMode.BulkWorkflowFlow &&
                    this.DisplayMode != EditFormGlobal.EditFormDisplayMode.ItemPageBulk &&
                    this.DisplayMode != EditFormGlobal.EditFormDisplayMode.BulkAction)
                {
                    efb = CommonShared.InitWaplUserControl<EditFormReadOnlyFieldValue>(this.Page);
                }
                else if (adf.ProfileField.FieldType == App.FieldType.String || adf.ProfileField.FieldType == App.FieldType.Number)
                {
                    if (adf.IsScanBrowseField)
                    {
                        efb = CommonShared.InitWaplUserControl<EditFormScanBrowser>(this.Page);
                    }
                    else
                    {
                        efb = CommonShared.InitWaplUserControl<EditFormTextFieldValue>(this.Page);
                    }
                }
                else if (adf.ProfileField.FieldType == App.FieldType.Date)
                {
                    efb = CommonShared.InitWaplUserControl<EditFormDateFieldValue>(this.Page);
                }
                else if (adf.ProfileField.FieldType == App.FieldType.YesNo)
                {
                    efb = CommonShared.InitWaplUserControl<EditFormBoolFieldValue>(this.Page);
                }
                if (string.Compare(adf.ProfileField.Field, m_sAnswerTemplateField, true) == 0)
                {
                    adf.IsAnswerTemplateField = true;
                }
                AddFormControlToTableRow(tr, efb, adf, "editformtablecellformfield");
                m_dicEditFormFields.Add(adf.ProfileField.Field.ToUpper(), efb);
                effdDescription.ForControl = efb;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Adds a checkbox with the ID ItemDataRowFieldName plus "_CheckBox" in a cell with a
        /// spacer background.
        /// </summary>
        private void AddCheckBoxToTableRow(TableRow tr, EditFormFieldProperties adf, string sStyle)
        {
            try
            {
                TableCell td = new TableCell();
                CheckBox chkBox = new CheckBox();
                HtmlImage img = new HtmlImage();
                chkBox.ID = adf.ItemDataRowFieldName + "_CheckBox";
                td.Attributes.Add("style", "background:url('images/frmspacer.gif');");
                td.Controls.Add(chkBox);
                tr.Controls.Add(td);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void AddFormControlToTableRow(TableRow tr, EditFormField efb, EditFormFieldProperties adf)
        {
            AddFormControlToTableRow(tr, efb, adf, "editformtablecell");
        }

        /// <summary>
        /// Item and Properties are set before the control enters the cell. With a null control the
        /// cell is still added, which keeps the column count even.
        /// </summary>
        private void AddFormControlToTableRow(TableRow tr, EditFormField efb, EditFormFieldProperties adf, string sStyle)
        {
            try
            {
                TableCell td = new TableCell();
                td.CssClass = sStyle;
                if (efb != null)
                {
                    efb.Item = this.Item;
                    efb.Properties = adf;
                    td.Controls.Add(efb);
                }
                tr.Controls.Add(td);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Must be set before Page_Init runs, because Page_Init reads ItemKey and DisplayContext
        /// from it.
        /// </summary>
        public Dorneno.GaltaNia.IGaltaNia Item
        {
            get
            {
                return m_di;
            }
            set
            {
                m_di = value;
            }
        }

        /// <summary>
        /// Used only to choose and fill the BARCODE_NOT_FOUND message when no item was found.
        /// </summary>
        public string Barcode
        {
            get
            {
                return m_sBarcode;
            }
            set
            {
                m_sBarcode = value;
            }
        }

        /// <summary>
        /// Resolved only for root item types or CDECISION; for other types it returns whatever the
        /// setter stored, possibly null. &amp;&amp; binds tighter than ||, so for CDECISION the
        /// container is read again on every call. A missing container falls back to one built from
        /// the parent item.
        /// </summary>
        private IGaltaNiaContainer ItemContainer
        {
            get
            {
                if (m_diContainer == null && Item.Application.Item.RootItemTypes.IndexOf("|" + Item.ItemType + "|") >= 0 ||
                    "|CDECISION|".IndexOf("|" + Item.ItemType + "|") >= 0)
                {
                    m_diContainer = Item.Container;
                    if (m_diContainer == null)
                    {
                        m_diContainer = new GaltaNiaContainer(Item.ParentItem, Item.Application);
                    }
                }
                return m_diContainer;
            }
            set
            {
                m_diContainer = value;
            }
        }

        /// <summary>
        /// Commit the changes in the form, the result message is available through CommitResult
        /// </summary>
        /// <returns>True if any field was changed</returns>
        public bool Commit()
        {
            // Needs MayEdit; without it only the read-only failure text is set. LoadItemGrid
            // returns at once when Page_Load already built the form, and otherwise creates the
            // controls first. Each control's CommitField reports whether it changed. The item is
            // committed when something changed or ITEM_CREATED converts to DateTime.MinValue, with
            // the events around the commit. Example: TITLE and DATE1 change, so both events
            // receive "TITLE|DATE1". An exception is traced and the flag gathered so far is
            // returned.
            bool bChanged = false;

            m_sCommitResult = string.Empty;

            try
            {
                if (this.Item.Rights.MayEdit)
                {
                    LoadItemGrid();

                    //Update all controls.
                    string sChangedProfileFields = string.Empty;
                    foreach (KeyValuePair<string, EditFormField> efField in m_dicEditFormFields)
                    {
                        if (efField.Value.CommitField())
                        {
                            bChanged = true;
                            DornenoGlobal.AddStringToList(ref sChangedProfileFields, efField.Key, "|");
                        }
                    }

                    if (bChanged || DornenoGlobal.ConvertNullToDate(Item.ItemDataRow["ITEM_CREATED"]) == DateTime.MinValue)
                    {
                        if (this.OnBeforeItemCommit != null)
                        {
                            this.OnBeforeItemCommit(this, sChangedProfileFields);
                        }

                        this.Item.Commit();

                        if (this.Item.LastError.Length > 0)
                        {
                            // The item's LastError decides the result text; a non-empty error
                            // gives the failure resource with the error appended.
                            m_sCommitResult = this.Item.Application.LoadString("EDITFORM_COMMIT_FAILED") + ": " + this.Item.LastError + ".";
                        }
                        else
                        {
                            m_sCommitResult = this.Item.Application.LoadString("EDITFORM_COMMIT_OK");
                        }
                        if (this.OnAfterItemCommit != null)
                        {
                            this.OnAfterItemCommit(this, sChangedProfileFields);
                        }
                    }
                }
                else
                {
                    m_sCommitResult = this.Item.Application.LoadString("EDITFORM_COMMIT_FAILED") + ": " + this.Item.Application.LoadString("EDITFORM_READONLY") + ".";
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return bChanged;
        }

        /// <summary>
        /// Get the commit result
        /// </summary>
        public string CommitResult
        {
            // Empty until Commit runs; set at the start of every Commit.
            get
            {
                return m_sCommitResult;
            }
        }

        /// <summary>
        /// Places the handler list into an AjaxControlToolkit collapsible panel: clicking the
        /// header panel opens and closes the body, and the header label alternates between the show
        /// and hide texts. The starting state comes from the user variable HANDLER_PANELCOLLAPSE,
        /// and SuppressPostBack keeps the toggling on the client. CreateCollapsiblePanelBody must
        /// run before TargetControlID is read, because it assigns the body's ID.
        /// </summary>
        private void AddCollapsiblePanel(TableCell tcThumb, System.Collections.Generic.SortedList<string, ArrayList> lstActiveHandlers)
        {
            if (lstActiveHandlers != null && lstActiveHandlers.Count > 0)
            {

                #region panels

                //Add header panel.
                Panel pnlHeader = new Panel();
                pnlHeader.ID = "pnlHeader";
                pnlHeader.CssClass = "panel-header";
                Label lblHeader = new Label();
                lblHeader.ID = "lblHeader";
                pnlHeader.Controls.Add(lblHeader);

                //Add body of collapsible content.
                Panel pnlBody = new Panel();
                CreateCollapsiblePanelBody(pnlBody, lstActiveHandlers);

                //Add actual collapsible panel.
                CollapsiblePanelExtender cpnlCollapsiblePanel = new CollapsiblePanelExtender();
                cpnlCollapsiblePanel.TargetControlID = pnlBody.ID;
                cpnlCollapsiblePanel.ExpandControlID = pnlHeader.ID;
                cpnlCollapsiblePanel.CollapseControlID = pnlHeader.ID;
                cpnlCollapsiblePanel.ScrollContents = false;
                cpnlCollapsiblePanel.BehaviorID = "cbActiveHandlerBehavior";

                //The initial state is taken from the user setting.
                cpnlCollapsiblePanel.Collapsed = DornenoGlobal.ConvertNullToBool(Item.Application.User.GetUserVar("HANDLER_PANELCOLLAPSE"));

                cpnlCollapsiblePanel.ExpandDirection = CollapsiblePanelExpandDirection.Vertical;

                //Set basic properties.
                cpnlCollapsiblePanel.SuppressPostBack = true;
                cpnlCollapsiblePanel.TextLabelID = lblHeader.ID;
                cpnlCollapsiblePanel.CollapsedText = DornenoApplication.LoadString("CURRENT_ACTIVE_USERS_SHOW");
                cpnlCollapsiblePanel.ExpandedText = DornenoApplication.LoadString("CURRENT_ACTIVE_USERS_HIDE");
                
                //Create container for collapsible panel.
                Panel panelCollapsiblePanel = new Panel();
                panelCollapsiblePanel.CssClass = "panel-container";
                panelCollapsiblePanel.Controls.Add(pnlHeader);
                panelCollapsiblePanel.Controls.Add(pnlBody);

                #endregion panels

                tcThumb.Controls.Add(panelCollapsiblePanel);
                tcThumb.Controls.Add(cpnlCollapsiblePanel);
            }
        }

        /// <summary>
        /// One row is added per non-empty group name, with the group as a bold header and one block
        /// per handler entry. Each entry is split on '|': part 0 is the workflow instance key, part
        /// 1 the label and an optional part 2 the calendar image tooltip. Entries with fewer than
        /// two parts are skipped. Labels longer than 30 characters keep 30 characters plus "...",
        /// with the full label in the tooltip. Link IDs combine a running counter with the key.
        /// </summary>
        private void CreateCollapsiblePanelBody(Panel panelBody, System.Collections.Generic.SortedList<string, ArrayList> lstActiveHandlers)
        {
            try
            {
                if (lstActiveHandlers != null && lstActiveHandlers.Count > 0)
                {
                    panelBody.ID = "pnlBody";
                    panelBody.CssClass = "panel-body";
                    Table tbl = new Table();
                    TableRow tr = null;
                    TableCell td = null;
                    Label lblGroupHeader = null;
                    string[] arrHandlerDetails = null;
                    string sLabel = string.Empty;
                    HyperLink hyWfiLink = null;
                    Panel panelBlock = null;
                    Image imgWarning = null;
                    int iWfLinkCount = 0;
                    foreach (string group in lstActiveHandlers.Keys)
                    {
                        if (group.Length > 0)
                        {
                            tr = new TableRow();
                            tr.CssClass = "panel-body";
                            td = new TableCell();
                            td.CssClass = "panel-body";
                            tr.Cells.Add(td);
                            tbl.Rows.Add(tr);

                            lblGroupHeader = new Label();
                            lblGroupHeader.Text = DornenoGlobal.HtmlEncode(group);
                            lblGroupHeader.CssClass = "panel-strong-text";
                            td.Controls.Add(lblGroupHeader);

                            #region wfis and users
                            foreach (string sHandlerDetail in lstActiveHandlers[group])
                            {
                                panelBlock = new Panel();
                                panelBlock.CssClass = "panel-listitem";

                                hyWfiLink = new HyperLink();
                                if (lstActiveHandlers[group] != null)
                                {
                                    arrHandlerDetails = sHandlerDetail.Split('|');
                                }

                                if (arrHandlerDetails != null && arrHandlerDetails.Length >= 2)
                                {
                                    string sWfiItemKey = arrHandlerDetails[0];

                                    iWfLinkCount++;
                                    hyWfiLink.ID = "aWfLink" + iWfLinkCount.ToString() + "_" + sWfiItemKey;

                                    string sScript = "javascript:SaveAndSwitchToRelatedItem('WORKFLOWINSTANCE', '" + DornenoGlobal.JSEncode(sWfiItemKey) + "','" + hyWfiLink.ID + "');";
                                    sLabel = arrHandlerDetails[1];
                                    hyWfiLink.ToolTip = DornenoGlobal.HtmlAttributeEncode(sLabel);
                                    if (sLabel.Length > 30)
                                    {
                                        sLabel = sLabel.Substring(0, 30) + "...";
                                    }
                                    hyWfiLink.Text = DornenoGlobal.HtmlEncode(sLabel);

                                    hyWfiLink.NavigateUrl = sScript;
                                    panelBlock.Controls.Add(hyWfiLink);

                                    imgWarning = new Image();
                                    imgWarning.CssClass = "panel-image";
                                    imgWarning.ImageUrl = "images/editform/btn_calendar.gif";
                                    imgWarning.ToolTip = imgWarning.AlternateText = arrHandlerDetails.Length > 2 ? DornenoGlobal.HtmlAttributeEncode(arrHandlerDetails[2]) : string.Empty;
                                    panelBlock.Controls.Add(imgWarning);
                                    td.Controls.Add(panelBlock);
                                }
                            }
                            #endregion //wfis and users
                        }
                    }
                    panelBody.Controls.Add(tbl);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// This is called, when server side editing option is in play. Used when running in ObleRix Portal. See Ticket: 3195632 and 3243768.
        /// </summary>
        /// <param name="ht">the editform table</param>
        private void AddCheckedOutStatus(Table ht)
        {
            // Shows an own-checkout message or another user's checkout message with that user's
            // full name; %1 becomes the item type's singular name. For a symbolic blob whose
            // parent is checked out by the current user, the message links to the target blob's
            // parent item page. With no message nothing is added, and any exception is swallowed
            // without a trace.
            try
            {
                string sCheckedOutByUser = Item.CheckedOutBy;
                string msg = string.Empty;

                if (sCheckedOutByUser.Length > 0)
                {
                    if (string.Compare(DornenoApplication.User.UserName, sCheckedOutByUser) == 0)
                    {
                        msg = DornenoApplication.LoadString("CHECKEDOUT_OWN_MESSAGE");
                        msg = msg.Replace("%1", DornenoApplication.GetDornenoStringFromTable("ITEMTYPE", Item.ItemType, "SINGULAR"));
                    }
                    else
                    {
                        msg = DornenoApplication.LoadString("CHECKEDOUT_OTHER_MESSAGE");
                        msg = msg.Replace("%1", DornenoApplication.GetDornenoStringFromTable("ITEMTYPE", Item.ItemType, "SINGULAR"));
                        msg = msg.Replace("%2", DornenoApplication.Item.GetFullNameFromUserName(sCheckedOutByUser));
                    }
                }
                else if (Item as IGaltaNiaBlob != null && (Item as IGaltaNiaBlob).IsSymbolicBlob)
                {
                    IGaltaNia itemParent = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Item.ParentItem, DornenoApplication, null);
                    if (string.Compare(DornenoApplication.User.UserName, itemParent.CheckedOutBy) == 0)
                    {
                        IGaltaNiaBlob blobItem = Item as IGaltaNiaBlob;
                        if (blobItem.TargetBlob != null)
                        {
                            msg = DornenoApplication.LoadString("LINKEDBLOBTARGETCHECKOUT_MESSAGE").Replace("%1", DornenoApplication.Config.ItemPageShortUrl + blobItem.TargetBlob.ParentItem);
                        }
                    }
                }

                AddCheckedOutmessage(ht, msg);
            }
            catch
            { }
        }

        /// <summary>
        /// Set before Page_Init, which already branches on LinkNewItem.
        /// </summary>
        public EditFormGlobal.EditFormDisplayMode DisplayMode
        {
            get
            {
                return m_efdMode;
            }
            set
            {
                m_efdMode = value;
            }
        }

        /// <summary>
        /// Serach a field that is a macro and has the default macro parameter answertemplate or if not found  defaulttemplate.
        /// </summary>
        /// <returns>The fieldname</returns>
        private String SetAnswerTemplateField()
        {
            // Only in LinkFile mode, and only while no field is stored yet. The first field with
            // an AnswerTemplate() macro wins and ends the search; otherwise the first field with
            // DefaultTemplate() is kept. Example: A has DefaultTemplate() and B has
            // AnswerTemplate(); A is stored first and B then replaces it. Later calls return the
            // stored name.
            try
            {
                if (m_sAnswerTemplateField.Length == 0 && DisplayMode == EditFormGlobal.EditFormDisplayMode.LinkFile)
                {
                    DornenoField df = null;
                    for (int i = 0; i <= this.Item.FormFields.Count - 1; i++)
                    {
                        df = this.Item.FormFields[i];
                        if (df.DefaultIsMacro)
                        {
                            if (string.Compare(df.DefaultValue, ("AnswerTemplate()"), true) == 0)
                            {
                                m_sAnswerTemplateField = df.Field;
                                break;
                            }
                            else if (string.Compare((df.DefaultValue), ("DefaultTemplate()"), true) == 0 && m_sAnswerTemplateField.Length == 0)
                            {
                                m_sAnswerTemplateField = df.Field;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return m_sAnswerTemplateField;
        }
        private void AddMessage(string sResourceString)
        {
            AddMessage(sResourceString, null);
        }

        /// <summary>
        /// Loads the resource and adds it as a div directly under this control, outside the table.
        /// An empty resource adds nothing; with a non-null argument, %1 is replaced by it.
        /// </summary>
        private void AddMessage(string sResourceString, string sArg)
        {
            try
            {
                string sMsg = DornenoApplication.LoadString(sResourceString);
                if (sMsg.Length > 0)
                {
                    if (sArg != null)
                    {
                        sMsg = sMsg.Replace("%1", sArg);
                    }
                    var msg = new HtmlGenericControl("div");
                    msg.Attributes.Add("class", "editformaccessdeniedmessage");
                    msg.InnerText = sMsg;
                    this.Controls.Add(msg);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// When collaboration is enabled and the item is shared, the formatted message with the
        /// lower-cased item type goes into the first table row through AddCheckedOutmessage.
        /// </summary>
        private void AddCollaborationStatus(Table ht)
        {
            try
            {
                if (m_App.Config.CollaborationEnabled)
                {
                    Collaboration collaboration = new Collaboration(m_App);

                    if (collaboration.SharedInCollaboration(this.Item.ItemKey, this.Item.ItemType))
                    {
                        string sCollaborationMessage = string.Format(DornenoApplication.LoadString("COLLABORATION_ITEM_SHARED_MESSAGE"), this.Item.ItemType.ToLower());

                        AddCheckedOutmessage(ht, sCollaborationMessage);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Add a message like "checked out by" if message parameter is not empty
        /// </summary>
        /// <param name="ht">editform table</param>
        /// <param name="sMessage">Message text</param>
        private void AddCheckedOutmessage(Table ht, string sMessage)
        {
            // An empty message adds nothing. A message containing "[/url]" is HTML-encoded and
            // then set as InnerHtml. Any other message goes to InnerText, which is encoded when
            // the control renders, so both paths output encoded text.
            if (sMessage.Length > 0)
            {
                var hgc = new HtmlGenericControl("div");
                hgc.Attributes.Add("class", "editformcheckedoutmessage");
                if (sMessage.Contains("[/url]"))
                {
                    hgc.InnerHtml = DornenoGlobal.HtmlEncode(sMessage);
                }
                else
                {
                    hgc.InnerText = sMessage;
                }
                AddMessageDiv(ht, hgc);
            }
        }
    }
}
