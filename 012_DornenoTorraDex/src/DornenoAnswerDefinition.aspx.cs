/*
 * Runs a multi-step answer wizard as a user control: on load it prepares a per-user upload folder
 * and reads the target container key from the query string, and on postback it acts on the posted
 * `__EVENTTARGET` name instead of server-side event wiring. At pre-render it rebuilds the visible
 * steps (source item, roles, book, check data, template, handle checkbox) and numbers them in the
 * order they appear. Choosing a book first removes any answer item this user created earlier in
 * the wizard. It then creates a new answer item in that book and keeps the new key in a hidden
 * field, so the key survives postbacks, and a client script event reports the key to the browser.
 * Lazy properties resolve the main item, workflow link instance, activity and source item from the
 * source key, case key, window type and hidden fields. The OK action can upload a file as a blob
 * under the answer item, then updates the reply and asks the client to reload the activity.
 */
namespace Dorneno.TorraDex
{
    using Dorneno.DornenoApp;
    using Dorneno.DornenoApp.WorkFlow;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;
    using darrenjohnstone.net.FileUpload;
    using Microsoft.Security.Application;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml;

    /// <summary>
    /// Most private fields are rebuilt on each request; what must outlive a postback (answer item
    /// key, chosen book, source item, templates, cancel flag) is kept in the hidden fields declared
    /// below.
    /// </summary>
    public class DornenoAnswerDefinition : UserControl
    {
        /// <summary>
        /// The application object is taken from `Common.DornenoApp` when the control instance is
        /// constructed, once per request.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;
        private string m_sSourceItemKey = string.Empty;
        private string m_sSelectTemplateText = string.Empty;
        private string m_sCheckItemDataText = string.Empty;
        private string m_sSelectDocumentBookText = string.Empty;
        private string m_sSelectSourceText = string.Empty;
        private string m_sOwnInitiativeText = string.Empty;
        private string m_sSelectBookText = string.Empty;
        private string m_sHandleActivityText = string.Empty;
        private string m_sStepText = string.Empty;
        private string m_sOkButtonText = string.Empty;
        private string m_sCancelButtonText = string.Empty;
        private string m_sDefaultAnswerBook = string.Empty;
        /// <summary>
        /// Tri-state cache for the answer-book rights setting: -1 means not read yet, 1 means on, 0
        /// means off; see `AnsBookUserRight`.
        /// </summary>
        private int m_bAnsBookUserRight = -1;
        private string m_sWindowType = string.Empty;
        private string m_sApplyUpdatedAddressDataConfirmText = string.Empty;
        private string m_sRoleSelectionText = string.Empty;
        /// <summary>
        /// Set only by the `DEFAULTTEMPLATESELECTED` postback to the parent of the chosen document;
        /// `ShowBookSelectionStep` then forces the selected book to this key.
        /// </summary>
        private string m_sExclusiveSubDocumentBookKey = string.Empty;
        private string m_sUploadTempPath = string.Empty;
        /// <summary>
        /// Container key from the `TRG` query value; `GetRootExclusiveDocumentBooKey` may return it
        /// on first load.
        /// </summary>
        private string m_sTargetContainerKey = string.Empty;
        private string m_sCaseItemKey = string.Empty;
        private IGaltaNiaWFLinkInstance m_diWFIntstance;
        private IGaltaNiaActivity m_diActivity;
        private IGaltaNia m_diMainItem;
        /// <summary>
        /// Valid only while `CreateDocumentBooksHTMLDropdown` runs; the insert helpers add
        /// `INSERTED` attributes to its nodes, and the `finally` block sets it back to null.
        /// </summary>
        private XmlDocument m_xdBooks;
        /// <summary>
        /// Sentinel value of the "own initiative" entry in the source list; an empty
        /// `hdfSourceItem` is treated as this value.
        /// </summary>
        private const string sOwnInitiative = "OWNINITIATIVE_NEWDOCUMENT";
        private IGaltaNia m_diSourceItem;
        private DataSet m_dsRoles;
        /// <summary>
        /// Raised by the `DEFAULTTEMPLATESELECTED` postback so the template list prefers
        /// `hdfDefaultTemplate`; `CreateTemplateDropdown` clears it after using it on a postback.
        /// </summary>
        private bool m_bDefaultTemplateFromExclusiveDocument;

        protected System.Web.UI.HtmlControls.HtmlTable AnswerDefinitionTable;
        protected System.Web.UI.HtmlControls.HtmlTableRow SourceItemRowStep;
        protected System.Web.UI.WebControls.Label lblSourceItemStep;
        protected System.Web.UI.HtmlControls.HtmlTableRow SelectSourceItemLabelRow;
        protected System.Web.UI.WebControls.Label lblSelectSourceItemText;
        protected System.Web.UI.HtmlControls.HtmlTableRow SourceItemDropdown;
        protected System.Web.UI.HtmlControls.HtmlSelect ddlSourceItem;
        protected System.Web.UI.HtmlControls.HtmlTableRow trRoleSelectionStep;
        protected System.Web.UI.WebControls.Label lblRoleSelectionStep;
        protected System.Web.UI.HtmlControls.HtmlTableRow trRoleSelectionText;
        protected System.Web.UI.WebControls.Label lblRoleSelectionText;
        protected System.Web.UI.HtmlControls.HtmlTableRow trRoleSelectionDropDown;
        protected DornenoSelectRolesControl DornenoSelectRolesControl;

        protected System.Web.UI.WebControls.Label lblDocumentBookStep;
        protected System.Web.UI.WebControls.Label lblSelectDocumentBookText;
        protected System.Web.UI.HtmlControls.HtmlTableCell DocumentBooksCell;
        protected System.Web.UI.WebControls.Label lblSelectCheckItemDataStep;
        protected System.Web.UI.WebControls.Label lblCheckItemDataText;
        protected System.Web.UI.WebControls.Label lblSelectTemplateStep;
        protected System.Web.UI.WebControls.RadioButton rdbSelectTemplate;
        protected System.Web.UI.HtmlControls.HtmlTableRow TemplatesRow;
        protected System.Web.UI.HtmlControls.HtmlSelect ddlTemplates;
        protected System.Web.UI.WebControls.RadioButton rdbSelectFile;
        protected System.Web.UI.HtmlControls.HtmlTableRow SelectFileRow;
        protected DJUploadController FileUploadController;
        protected System.Web.UI.WebControls.FileUpload fuFileUpload;
        protected System.Web.UI.HtmlControls.HtmlTableRow SelectNoneRow;
        protected System.Web.UI.WebControls.RadioButton rdbNone;
        protected System.Web.UI.HtmlControls.HtmlTableRow HandleRow;
        protected System.Web.UI.HtmlControls.HtmlTableCell HandleCell;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkHandle;
        protected System.Web.UI.WebControls.Label lblHandelText;
        protected System.Web.UI.WebControls.Button btnOk;
        /// <summary>
        /// Holds "1" once a cancel has removed the answer item, so a later cancel postback does not
        /// try to delete again.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfCancelAnswerItem;
        protected System.Web.UI.WebControls.HiddenField hdfSelectedDocumentBook;
        protected System.Web.UI.WebControls.HiddenField hdfSourceItem;
        /// <summary>
        /// Backing store of `NewAnswerItemKey`; this is how the created answer item's key survives
        /// between requests.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfNewAnswerItem;
        protected System.Web.UI.WebControls.HiddenField hdfDefaultTemplate;
        protected System.Web.UI.WebControls.HiddenField hdfWindow;
        protected System.Web.UI.WebControls.HiddenField hdfAnswerTemplate;
        protected System.Web.UI.WebControls.HiddenField inpConfirmText;
        /// <summary>
        /// Numeric answer to the address-data confirmation; 0 or empty lets
        /// `CopyUpdatedAddressData` fall back to the configured mode.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField inpConfirmOutcome;
        protected System.Web.UI.WebControls.HiddenField hdfShowPopup;

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // Registration is keyed by `typeof(Common)` and "DornenoAnswerDefinition", so a second
            // registration with the same type and key in one request is ignored by the client
            // script manager.
            this.Page.ClientScript.RegisterClientScriptBlock(
                typeof(Common), "DornenoAnswerDefinition", ClientScriptBlock, true);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs before postback handling so the upload controller already has its file
            // processor when a posted OK reaches `UploadFile`.
            InitializeControls();

            // The query value is passed through `Sanitizer.GetSafeHtmlFragment` before it is
            // stored and later compared with book keys.
            m_sTargetContainerKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["TRG"]);

            if (this.Page.IsPostBack)
            {
                // Postbacks are dispatched by hand from the posted event target, because the
                // client functions post plain names such as "CancelAnswerItem" rather than control
                // IDs.
                ProcessPagePostback();
            }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            // Built at pre-render so the steps reflect state changed while the postback was
            // processed.
            ShowTable();
        }

        protected virtual void ProcessPagePostback()
        {
            try
            {
                string sPostbackEventTarget = Request.Params["__EVENTTARGET"];
                string sPostbackEventArgument = Request.Params["__EVENTARGUMENT"];

                if (!string.IsNullOrEmpty(sPostbackEventTarget))
                {
                    if (string.Compare(sPostbackEventTarget, "CancelAnswerItem", true) == 0)
                    {
                        // On cancel the argument carries a frame size; it is stored as the
                        // `ANSWERWIZARDFRAMESIZE` user variable only when it converts to a number
                        // above zero.
                        if (sPostbackEventArgument.Length > 0 && DornenoGlobal.ConvertNullToInt32(sPostbackEventArgument) > 0)
                        {
                            m_App.User.SetUserVar("ANSWERWIZARDFRAMESIZE", sPostbackEventArgument);
                        }
                        // Only the first cancel deletes; setting the flag to "1" makes repeated
                        // cancel postbacks skip `RemoveAnswerItem`.
                        if (!DornenoGlobal.ConvertNullToBool(hdfCancelAnswerItem.Value))
                        {
                            RemoveAnswerItem();
                            hdfCancelAnswerItem.Value = "1";
                        }
                    }
                    else if (0 == string.Compare(sPostbackEventTarget, "ddlDocumentBooksOnChange", true) ||
                             0 == string.Compare(sPostbackEventTarget, "ddlSourceItemOnChange", true) ||
                             0 == string.Compare(sPostbackEventTarget, "ddlRoleSelectionOnChange", true))
                        ddlDocumentBooks_SelectedIndexChanged();
                    else if (0 == string.Compare(sPostbackEventTarget, "COPYUPDATEDADDRESSDATA", true))
                    {
                        // The argument is the item key of the document whose address data should
                        // be copied; an empty argument does nothing.
                        if (sPostbackEventArgument.Length > 0)
                        {
                            GaltaNiaDocument document = new GaltaNiaDocument(sPostbackEventArgument, m_App);
                            if (document != null)
                            {
                                CopyUpdatedAddressData(document);
                                // The key is announced to the client again after the copy.
                                AddClientScript(document.ItemKey);
                            }
                        }
                    }
                    else if (0 == string.Compare(sPostbackEventTarget, "DEFAULTTEMPLATESELECTED", true))
                    {
                        if (sPostbackEventArgument.Length > 0)
                        {
                            GaltaNiaDocument document = new GaltaNiaDocument(sPostbackEventArgument, m_App);
                            if (document != null)
                            {
                                // The chosen document's parent book becomes the book that
                                // `ShowBookSelectionStep` forces into the selection at pre-render.
                                m_sExclusiveSubDocumentBookKey = document.ParentItem;
                                m_bDefaultTemplateFromExclusiveDocument = true;
                                string sDefaultTemplateKey = document.DefaultTemplateKey;
                                // An empty default template key leaves `hdfDefaultTemplate` as it
                                // was.
                                if (sDefaultTemplateKey.Length > 0)
                                {
                                    hdfDefaultTemplate.Value = sDefaultTemplateKey;
                                }
                            }
                        }
                    }
                    else if (0 == string.Compare(sPostbackEventTarget, "DornenoAnswerDefinition_btnOk", true))
                        btnOk_Click(null, null);
                }
            }
            catch (Exception exc)
            {
                // Any failure while dispatching is only traced; the page still renders.
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void ShowTable()
        {
            // Step numbers count only shown steps. For example, with the source step hidden and
            // the role and book steps shown: roles get "1", book "2", check data "3", template
            // "4".
            int iStepCount = 1;
            string sStepText;

            try
            {
                // The letter window shows the book step as step 1. The role step gets empty step
                // text, and the template step number comes from `CreateTemplateDropdown`.
                if (WindowType == "CREATELETTER")
                {
                    chkHandle.Visible = false;
                    TemplatesRow.Visible = false;
                    SourceItemDropdown.Visible = false;
                    ShowBookSelectionStep(m_sStepText.Replace("%1", iStepCount.ToString()));
                    ShowRoleSelectionStep(string.Empty);
                }
                else
                {
                    sStepText = m_sStepText.Replace("%1", iStepCount.ToString());
                    if (ShowSourceItemStep(sStepText))
                    {
                        iStepCount++;
                    }

                    sStepText = m_sStepText.Replace("%1", iStepCount.ToString());
                    if (ShowRoleSelectionStep(sStepText))
                    {
                        iStepCount++;
                    }

                    sStepText = m_sStepText.Replace("%1", iStepCount.ToString());
                    if (ShowBookSelectionStep(sStepText))
                    {
                        iStepCount++;
                    }

                    // The check-data step has no hide condition and takes the current number; the
                    // template step pre-increments so it follows immediately after.
                    ShowCheckItemDataStep(m_sStepText.Replace("%1", iStepCount.ToString()));

                    ShowSelectTemplateStep(m_sStepText.Replace("%1", (++iStepCount).ToString()));

                    ShowHandleCheckbox();
                }

                btnOk.Text = m_sOkButtonText;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// <value>Get the AnswerDefinition clientscript block containing fucntions for updating the progressbar</value>
        /// </summary>
        public string ClientScriptBlock
        {

            get
            {
                // Returns the shared upload progress script from `Common`, called with `true`;
                // `Page_Init` registers it.
                return Common.UploadProgressScriptBlock(true);
            }
        }

        private bool ShowSourceItemStep(string sStepText)
        {
            // Starts as shown, so with no main item the method reports the step as shown without
            // filling its labels or list.
            bool bShowStep = true;

            try
            {
                if (MainItem != null)
                {
                    // When the answer is to a document, that document is the source itself, so the
                    // three source rows are hidden and no step number is used.
                    if (0 == string.Compare(MainItem.ItemType, "DOCUMENT", true))
                    {
                        SourceItemDropdown.Visible = false;
                        SelectSourceItemLabelRow.Visible = false;
                        SourceItemRowStep.Visible = false;
                        bShowStep = false;
                    }
                    else
                    {
                        this.lblSourceItemStep.Text = DornenoGlobal.HtmlEncode(sStepText);
                        this.lblSelectSourceItemText.Text = DornenoGlobal.HtmlEncode(m_sSelectSourceText);
                        CreateSourceItemDropdown();
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bShowStep;
        }

        private void CreateSourceItemDropdown()
        {
            try
            {
                // The list is rebuilt on each render, and its first entry is the own-initiative
                // sentinel.
                ddlSourceItem.Items.Clear();

                ListItem listItem = new ListItem();
                listItem.Text = m_sOwnInitiativeText;
                listItem.Value = sOwnInitiative;
                ddlSourceItem.Items.Add(listItem);

                // The global var is a display pattern (default "MARK"); field names found in it
                // are later replaced by each document's values.
                string sAnswerItemFilter = m_App.Config.GetGlobalVar(
                    "DOCUMENT_ANSWER_FIELD", "MARK");

                ArrayList relatedDocumentItems = (MainItem != null ? MainItem.GetRelatedDocumentItems() : null);
                if (relatedDocumentItems != null)
                {
                    GaltaNia.RelatedDocument relatedDocument;

                    ArrayList fields = new ArrayList(); // Only add fields present to save process time
                    // `SEQUENCE` is renamed to the column name, and the second replace undoes
                    // doubled prefixes: "IT_SEQUENCE" becomes "IT_IT_SEQUENCE", then "IT_SEQUENCE"
                    // again.
                    string sAnsFieldFilter = sAnswerItemFilter.Replace(
                        "SEQUENCE", "IT_SEQUENCE").Replace("IT_IT_", "IT_");
                    // Only item fields that occur in the pattern (by substring search) are kept,
                    // so the per-document loop reads only those columns.
                    string[] sItemFields = m_App.Item.ItemFields.Split(',');
                    foreach (string itemField in sItemFields)
                    {
                        string itemfld = itemField.Trim();
                        if (sAnsFieldFilter.IndexOf(itemfld) > -1)
                        {
                            fields.Add(itemfld);
                        }
                    }
                    for (int i = 0; i < relatedDocumentItems.Count; i++)
                    {
                        relatedDocument = (GaltaNia.RelatedDocument)relatedDocumentItems[i];
                        // The answer item created by this wizard is itself a related document, so
                        // it is left out of the source list.
                        if (0 != string.Compare(
                            relatedDocument.ItemKey, NewAnswerItemKey, true))
                        {
                            listItem = new ListItem();

                            // Each entry starts again from the pattern, because the replacements
                            // below consume the field names.
                            string sItemName = sAnsFieldFilter;

                            // `BOOKNAME` is filled with the name of the book in `IT_PARENT_KEY`,
                            // cut to 30 characters.
                            if (sItemName.IndexOf("BOOKNAME") >= 0)
                            {
                                // If bookname is present in the filter, get it and use in further calculations
                                string sBookName = m_App.Item.BookName(DornenoGlobal.ConvertNullAndTrim(
                                    relatedDocument.DocumentItem.ItemDataRow["IT_PARENT_KEY"]));
                                if (sBookName.Length > 30)
                                {
                                    sBookName = sBookName.Substring(0, 30);
                                }
                                sItemName = sItemName.Replace("BOOKNAME", sBookName);
                            }

                            string sFieldValue = string.Empty;
                            foreach (string fldName in fields)
                            {
                                sFieldValue = DornenoGlobal.ConvertNullAndTrim(relatedDocument.DocumentItem.ItemDataRow[fldName]);
                                // Each field value is cut to 30 characters. For example, the
                                // pattern "BOOKNAME IT_SEQUENCE" with book "Letters" and sequence
                                // "42" yields "Letters 42".
                                sItemName = sItemName.Replace(fldName, sFieldValue.Length > 30 ? sFieldValue.Substring(0, 30) : sFieldValue);
                            }

                            listItem.Text = sItemName;
                            listItem.Value = relatedDocument.ItemKey;
                            // The choice posted in `hdfSourceItem` is restored, compared without
                            // case.
                            if (0 == string.Compare(hdfSourceItem.Value, relatedDocument.ItemKey, true))
                            {
                                listItem.Selected = true;
                            }

                            ddlSourceItem.Items.Add(listItem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private bool ShowBookSelectionStep(string sStepText)
        {
            bool bShowStep = true;

            try
            {
                // After a `DEFAULTTEMPLATESELECTED` postback, the book holding the chosen
                // exclusive document overrides the posted selection.
                if (Page.IsPostBack && m_sExclusiveSubDocumentBookKey.Length > 0
                    && m_bDefaultTemplateFromExclusiveDocument)
                {
                    hdfSelectedDocumentBook.Value = m_sExclusiveSubDocumentBookKey;
                }

                bool bAlwaysSaveDocumentsInThisBook;
                string sExclusiveDocumentBooKey = GetRootExclusiveDocumentBooKey(out bAlwaysSaveDocumentsInThisBook);
                // When a root exclusive book exists and its container says documents always go
                // there, the book step is hidden and consumes no step number.
                if (!string.IsNullOrEmpty(sExclusiveDocumentBooKey) && bAlwaysSaveDocumentsInThisBook)
                {
                    // On first load the exclusive book is preselected and an answer item is
                    // created in it; on postbacks the hidden field already holds the choice.
                    if (!Page.IsPostBack)
                    {
                        hdfSelectedDocumentBook.Value = sExclusiveDocumentBooKey;
                        ProcessSelectedBook(hdfSelectedDocumentBook.Value);
                    }
                    // The template list is still needed even though the book step is hidden.
                    CreateTemplateDropdown();
                    bShowStep = false;
                }
                else
                {
                    lblDocumentBookStep.Text = DornenoGlobal.HtmlEncode(sStepText);
                    lblSelectDocumentBookText.Text = DornenoGlobal.HtmlEncode(m_sSelectDocumentBookText);
                    CreateDocumentBooksHTMLDropdown();
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bShowStep;
        }

        private void CreateDocumentBooksHTMLDropdown()
        {
            HtmlGenericControl hgcSelectDocumentBook;

            try
            {
                // The cell is cleared because the select element is rebuilt from scratch on each
                // render.
                DocumentBooksCell.Controls.Clear();
                // This is a raw HTML select rather than a server dropdown. Its change posts
                // "ddlDocumentBooksOnChange", and the server reads the book from
                // `hdfSelectedDocumentBook`.
                hgcSelectDocumentBook = new HtmlGenericControl("SELECT");
                hgcSelectDocumentBook.ID = "ddlDocumentBooks";
                hgcSelectDocumentBook.Attributes.Add("class", "editformselect");

                hgcSelectDocumentBook.Attributes.Add(
                    "onchange", "ddlDocumentBooksOnChange(this);");

                bool bAnsBookUserRight = this.AnsBookUserRight;
                // The placeholder option has value "-1", which `CreateTemplateDropdown` and
                // `ProcessSelectedBook` treat as no book.
                hgcSelectDocumentBook.Controls.Add(
                    CreateSelectOption(m_sSelectBookText, "-1"));

                // "A" is demanded when answer-book rights are configured or the user is not a view
                // client. Otherwise the empty string matches any rights string, because
                // `IndexOf("")` returns 0.
                string sReqRights = (bAnsBookUserRight || !m_App.User.IsViewclient())
                    ? "A" : string.Empty;

                // `GetBooksAsXML` appends book nodes into the builder; the `BOOKS` wrapper gives
                // `LoadXml` a single root element.
                StringBuilder sb = new StringBuilder();
                sb.Append("<BOOKS>");
                m_xdBooks = new XmlDocument();
                m_App.Item.GetBooksAsXML("DOCUMENT", m_App.User.UserName,
                    sReqRights, ref sb, Dorneno.DornenoApp.Item.BooksXmlStyle.ShowSudentFolder, false,
                    m_App.User.Language, true);
                sb.Append("</BOOKS>");
                m_xdBooks.LoadXml(sb.ToString());
                if (m_xdBooks.DocumentElement != null)
                {
                    // The current selection in the hidden field is the preferred default, so it
                    // survives postbacks.
                    m_sDefaultAnswerBook = hdfSelectedDocumentBook.Value;

                    if (WindowType == "CREATELETTER")
                    {
                        // In a letter window, OK is enabled as soon as a real book (not "-1") is
                        // chosen.
                        if (m_sDefaultAnswerBook.Length > 0 && string.Compare(m_sDefaultAnswerBook, "-1", true) != 0)
                            btnOk.Enabled = true;
                    }
                    else
                    {
                        // With nothing selected, the default answer book of the main item's
                        // container is used. If the main item has no container object, one is
                        // loaded from its parent key.
                        if (m_sDefaultAnswerBook.Trim().Length == 0 && MainItem != null)
                        {
                            IGaltaNiaContainer diContainer = MainItem.Container;
                            if (diContainer == null)
                                diContainer = new GaltaNiaContainer(MainItem.ParentItem, m_App);

                            if (diContainer != null)
                                m_sDefaultAnswerBook = diContainer.DefaultAnswerBook;
                        }

                        // The exclusive book option is placed before the regular books.
                        AddExclusiveDocumentBookInDropdown(hgcSelectDocumentBook);
                    }

                    // Top-level books start at indent level 0; the recursion handles their
                    // descendants.
                    foreach (XmlNode xnBook in m_xdBooks.DocumentElement.ChildNodes)
                    {
                        InsertHtmlSelectOptionFromBookNode(xnBook, 0, hgcSelectDocumentBook, sReqRights);
                    }

                    DocumentBooksCell.Controls.Add(hgcSelectDocumentBook);

                    // On first load, a preselected book creates the answer item here; on
                    // postbacks, creation happens in the change handler instead.
                    if (hdfSelectedDocumentBook.Value.Length > 0 && 0 != string.Compare(hdfSelectedDocumentBook.Value, "-1")
                        && !Page.IsPostBack)
                    {
                        ProcessSelectedBook(hdfSelectedDocumentBook.Value);
                    }
                    // Runs after the options, because inserting the default book may have set
                    // `hdfSelectedDocumentBook`, which the template list reads.
                    CreateTemplateDropdown();
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            finally
            {
                // Dropped in all cases so nothing later works with a stale book document.
                m_xdBooks = null;
            }
        }

        private void AddExclusiveDocumentBookInDropdown(HtmlGenericControl hgcSelectDocumentBook)
        {
            try
            {
                bool bAlwaysSaveDocumentsInThisBook;
                string sExclusiveDocumentBooKey = GetRootExclusiveDocumentBooKey(out bAlwaysSaveDocumentsInThisBook);
                if (!string.IsNullOrEmpty(sExclusiveDocumentBooKey))
                {
                    // The option is labelled with the localized `STR_EXCLUSIVEDOCS` string and is
                    // added even when documents are not forced into that book.
                    HtmlGenericControl newOption = CreateSelectOption(m_App.GetDornenoString("STR_EXCLUSIVEDOCS"), sExclusiveDocumentBooKey);
                    if (0 == string.Compare(sExclusiveDocumentBooKey, m_sDefaultAnswerBook, true))
                    {
                        newOption.Attributes.Add("SELECTED", "true");
                        hdfSelectedDocumentBook.Value = m_sDefaultAnswerBook;
                    }
                    hgcSelectDocumentBook.Controls.Add(newOption);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private string GetRootExclusiveDocumentBooKey(out bool bAlwaysSaveDocumentsInThisBook)
        {
            string sRetVal = string.Empty;
            bAlwaysSaveDocumentsInThisBook = false;
            try
            {
                // With answer-book rights configured, the folder branch below needs edit rights on
                // a folder main item or add rights on any other main item.
                bool bMayAdd = true;
                if (AnsBookUserRight && MainItem != null)
                {
                    if (!((MainItem as IGaltaNiaFolder != null) ? MainItem.Rights.MayEdit : MainItem.Rights.MayAdd))
                    {
                        bMayAdd = false;
                    }
                }

                if (MainItem != null && MainItem.Container != null)
                {
                    bool bIsExclusiveDocumentItem = MainItem is IGaltaNiaDocument &&
                        (((IGaltaNiaDocument)MainItem).IsExclusiveDocumentItem);
                    IGaltaNiaContainer diCont = MainItem.Container;
                    // Case 1: a folder whose container has a root exclusive book. The key comes
                    // from the folder, and the "always save" flag from the container.
                    if (bMayAdd && 0 == string.Compare(MainItem.ItemType, "FOLDER", true) &&
                        diCont != null && diCont.RootExclusiveDocumentBook != null)
                    {
                        sRetVal = (MainItem as IGaltaNiaFolder).GetRootExclusiveDocumentBookKey();
                        bAlwaysSaveDocumentsInThisBook = diCont.AlwaysSaveDocumentsInThisBook;
                    }
                    else if (bIsExclusiveDocumentItem &&
                        diCont != null && diCont.IsExclusiveDocumentBook)
                    {
                        sRetVal = diCont.HierarchicalRootBookKey;
                        bAlwaysSaveDocumentsInThisBook = diCont.ExclusiveParentFolderBook.AlwaysSaveDocumentsInThisBook;
                    }
                }

                // On first load, a `TRG` container whose parent is the root exclusive book
                // replaces it. For example, a sub-book under root R returns the sub-book key,
                // while the flag still comes from R.
                if (!IsPostBack && !string.IsNullOrEmpty(m_sTargetContainerKey)
                    && 0 == string.Compare(m_App.Item.GetItemParent(m_sTargetContainerKey), sRetVal, true))
                {
                    return m_sTargetContainerKey;
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return sRetVal;
        }

        private bool InsertHtmlSelectOptionFromBookNode(
            XmlNode xnBook, int iLevel, HtmlGenericControl hgcSelectDocumentBook, string sReqRights)
        {
            bool bRetVal = false;

            try
            {
                // Indentation is two middle dots per level, so a book at level 2 is prefixed with
                // four dots.
                string sText = new string('·', iLevel * 2) + xnBook.Attributes["TEXT1"].Value;
                string sValue = xnBook.Attributes["ITEM_KEY"].Value;
                // Rights are uppercased before the checks; an "N" in them drops the book and its
                // whole subtree.
                string sRights = xnBook.Attributes["RIGHTS"].Value.ToUpper();

                if (sRights.IndexOf("N") < 0)
                {
                    // only insert books with SEND rights and books
                    // with child books that have SEND rights
                    if (iLevel > 0 && !IsParentPresent(xnBook))
                    {
                        InsertHtmlSelectOptionGroupForParentBooks(xnBook.ParentNode, iLevel - 1, hgcSelectDocumentBook, sReqRights);
                    }

                    // Only books holding the required right become selectable options; a book
                    // without it can still lead to selectable children.
                    if (sRights.IndexOf(sReqRights) >= 0)
                    {
                        HtmlGenericControl newOption = CreateSelectOption(sText, sValue);
                        // The option matching the default book is marked selected, and the hidden
                        // field is synced to it.
                        if (m_sDefaultAnswerBook.Length > 0
                            && 0 == string.Compare(xnBook.Attributes["ITEM_KEY"].Value, m_sDefaultAnswerBook, true))
                        {
                            newOption.Attributes.Add("SELECTED", "true");
                            hdfSelectedDocumentBook.Value = m_sDefaultAnswerBook;
                        }
                        // The `INSERTED` mark lets `IsParentPresent` see that children of this
                        // book need no group label.
                        XmlAttribute xaInserted = m_xdBooks.CreateAttribute("INSERTED");
                        xaInserted.Value = "TRUE";
                        xnBook.Attributes.Append(xaInserted);
                        hgcSelectDocumentBook.Controls.Add(newOption);
                    }

                    // Children are visited even when this book itself was not selectable.
                    foreach (XmlNode xnChildBook in xnBook.ChildNodes)
                    {
                        InsertHtmlSelectOptionFromBookNode(xnChildBook, iLevel + 1, hgcSelectDocumentBook, sReqRights);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bRetVal;
        }

        private HtmlGenericControl CreateSelectOption(string sText, string sValue)
        {
            HtmlGenericControl newOption = new HtmlGenericControl("OPTION");
            newOption.InnerHtml = sText;
            newOption.Attributes.Add("VALUE", sValue);
            return newOption;
        }

        private HtmlGenericControl CreateSelectOptionGroup(string sText)
        {
            HtmlGenericControl newOptGroup = new HtmlGenericControl("OPTGROUP");
            newOptGroup.Attributes.Add("LABEL", sText);
            newOptGroup.Attributes.Add("class", "editformselectoptgroup");
            return newOptGroup;
        }

        private void InsertHtmlSelectOptionGroupForParentBooks(
            XmlNode xnBook, int iLevel, HtmlGenericControl hgcSelectDocumentBook, string sReqRights)
        {
            try
            {
                // Ancestors are handled first, top-down, so their labels appear above this one in
                // the list.
                if (iLevel > 0 && !IsParentPresent(xnBook))
                {
                    InsertHtmlSelectOptionGroupForParentBooks(xnBook.ParentNode, iLevel - 1, hgcSelectDocumentBook, sReqRights);
                }

                bool bMayUseForAnswers = false;
                // A book becomes a group label only if at least one direct child holds the
                // required right; children without a `RIGHTS` attribute are skipped.
                foreach (XmlNode xnChildBook in xnBook.ChildNodes)
                {
                    if (xnChildBook.Attributes["RIGHTS"] != null && xnChildBook.Attributes["RIGHTS"].Value.ToUpper().IndexOf(sReqRights) >= 0)
                    {
                        bMayUseForAnswers = true;
                        break;
                    }
                }

                if (bMayUseForAnswers)
                {
                    // A group label gets the same dot indentation as an option at this level.
                    string sText = new string('·', iLevel * 2) + xnBook.Attributes["TEXT1"].Value;
                    hgcSelectDocumentBook.Controls.Add(CreateSelectOptionGroup(sText));
                    XmlAttribute xaInserted = m_xdBooks.CreateAttribute("INSERTED");
                    xaInserted.Value = "TRUE";
                    xnBook.Attributes.Append(xaInserted);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Looks only at the direct parent node's `INSERTED` mark; callers use it only for levels
        /// above 0, whose parent is another book.
        /// </summary>
        private bool IsParentPresent(XmlNode xnBook)
        {
            bool bParentPresent = false;

            XmlAttribute xaInserted = xnBook.ParentNode.Attributes["INSERTED"];
            if (xaInserted != null && string.Compare(xaInserted.Value, "TRUE", true) == 0)
            {
                bParentPresent = true;
            }

            return bParentPresent;
        }

        private void ShowCheckItemDataStep(string sStepText)
        {
            lblSelectCheckItemDataStep.Text = DornenoGlobal.HtmlEncode(sStepText);
            lblCheckItemDataText.Text = DornenoGlobal.HtmlEncode(m_sCheckItemDataText);
        }

        private void InitializeControls()
        {
            DJUploadController djUploadController;

            try
            {
                // Each user gets a folder named `upload\<user>` under the configured temp path,
                // with illegal characters stripped from the user part; it is created when missing.
                m_sUploadTempPath = DornenoGlobal.AssemblePath(
                    m_App.Config.TempPath,
                    @"upload\" + DornenoGlobal.StripIlligalDirChars(Common.DornenoUser));
                if (!DornenoFSO.DirectoryExists(m_sUploadTempPath))
                {
                    DornenoFSO.CreateDirectory(m_sUploadTempPath);
                }

                // Uploaded files are written to that folder, where `UploadFile` later finds them
                // by name.
                FileSystemProcessor fileProcessor = new FileSystemProcessor();
                fileProcessor.OutputPath = m_sUploadTempPath;

                djUploadController = this.FileUploadController;
                djUploadController.DefaultFileProcessor = fileProcessor;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void ShowSelectTemplateStep(string sStepText)
        {
            lblSelectTemplateStep.Text = DornenoGlobal.HtmlEncode(sStepText);
            rdbSelectTemplate.Text = DornenoGlobal.HtmlEncode(m_sSelectTemplateText);
            rdbSelectFile.Text = DornenoGlobal.HtmlEncode(SelectFileText);
            rdbNone.Text = DornenoGlobal.HtmlEncode(SelectNoneText);

            // Exactly one radio choice decides which rows display; with none checked the rows keep
            // their current display style.
            if (rdbSelectTemplate.Checked)
            {
                this.SelectFileRow.Style[HtmlTextWriterStyle.Display] = "none";
                this.TemplatesRow.Style[HtmlTextWriterStyle.Display] = "block";
            }
            else if (rdbSelectFile.Checked)
            {
                this.SelectFileRow.Style[HtmlTextWriterStyle.Display] = "block";
                this.TemplatesRow.Style[HtmlTextWriterStyle.Display] = "none";
            }
            else if (rdbNone.Checked)
            {
                this.SelectFileRow.Style[HtmlTextWriterStyle.Display] = "none";
                this.TemplatesRow.Style[HtmlTextWriterStyle.Display] = "none";
            }
        }

        private void CreateTemplateDropdown()
        {
            string sDefaultTemplate = string.Empty;
            string sSelectedTemplate = string.Empty;
            try
            {
                // A missing book or the "-1" placeholder hides the template row and disables OK.
                string sAnswerBook = hdfSelectedDocumentBook.Value;
                if (!string.IsNullOrEmpty(sAnswerBook) && 0 != string.Compare(sAnswerBook, "-1"))
                {
                    btnOk.Enabled = true;
                    TemplatesRow.Visible = true;
                    // In a letter window the book step is step 1, so the template step is numbered
                    // "2" here. This comparison is case-sensitive, unlike most window checks.
                    if (0 == string.Compare(WindowType, "CREATELETTER"))
                        ShowSelectTemplateStep(m_sStepText.Replace("%1", "2"));
                    ddlTemplates.Items.Clear();

                    if (!string.IsNullOrEmpty(hdfAnswerTemplate.Value))
                        sSelectedTemplate = hdfAnswerTemplate.Value;

                    // A default taken from an exclusive document applies only when one was stored;
                    // otherwise the chosen book's own default template is read.
                    bool bDefaultTemplateSet = m_bDefaultTemplateFromExclusiveDocument && hdfDefaultTemplate.Value.Length > 0;
                    if (!bDefaultTemplateSet)
                    {
                        GaltaNiaContainer diBook = new GaltaNiaContainer(sAnswerBook, m_App);
                        if (diBook != null)
                        {
                            sDefaultTemplate = diBook.DefaultTemplateKey;
                            diBook = null;
                        }
                    }
                    ddlTemplates.SelectedIndex = 0;

                    DataSet dsTemplates = null;

                    // only select templates linked to this book
                    GaltaNiaTemplate diTemplate = new GaltaNiaTemplate();
                    diTemplate.Application = m_App;
                    // The display context tells `GetTemplates` the list is for the answer window;
                    // only templates linked to the book are returned.
                    diTemplate.DisplayContext["WindowName"] = "AnswerWindow";
                    dsTemplates = diTemplate.GetTemplates(sAnswerBook, false);
                    string sTemplateKey = null;
                    // Priority on postbacks: first the answer template chosen earlier, unless this
                    // is the default-template event; then the stored exclusive default; then the
                    // value posted by the template list.
                    if (Page.IsPostBack)
                    {
                        if (!string.IsNullOrEmpty(sSelectedTemplate) && 0 !=
                            string.Compare(Request.Params["__EVENTTARGET"], "DEFAULTTEMPLATESELECTED", true))
                        {
                            sTemplateKey = sSelectedTemplate;
                            // Ensures default template is selected next time around.
                            hdfDefaultTemplate.Value = sSelectedTemplate;
                            sDefaultTemplate = sSelectedTemplate;
                        }
                        else if (bDefaultTemplateSet)
                        {
                            sTemplateKey = hdfDefaultTemplate.Value;
                            m_bDefaultTemplateFromExclusiveDocument = false;
                        }
                        else
                            sTemplateKey = Request.Form["DornenoAnswerDefinition$ddlTemplates"];
                    }

                    if (dsTemplates != null && dsTemplates.Tables.Count > 0 && dsTemplates.Tables[0].Rows.Count > 0)
                    {
                        string sDescription = string.Empty;
                        string sItemKey = string.Empty;

                        bool bSelectionSet = false;
                        for (int iTemplate = 0; iTemplate < dsTemplates.Tables[0].Rows.Count; iTemplate++)
                        {
                            sDescription = DornenoGlobal.ConvertNullAndTrim(dsTemplates.Tables[0].Rows[iTemplate]["TEXT1"]);
                            sItemKey = DornenoGlobal.ConvertNullAndTrim(dsTemplates.Tables[0].Rows[iTemplate]["ITEM_KEY"]);
                            // Rows missing either a description or a key are skipped entirely.
                            if (sDescription.Length > 0 && sItemKey.Length > 0)
                            {
                                ddlTemplates.Items.Add(new ListItem(sDescription, sItemKey));

                                bool bItemSelected = false;
                                // Rule 1 matches the wanted key, unless that key equals the stored
                                // default while a default is set. Rule 2 matches the description
                                // against the chosen template, or the key against the default
                                // (case-sensitive).
                                if (!string.IsNullOrEmpty(sTemplateKey) &&
                                    0 == string.Compare(sItemKey, sTemplateKey, true) &&
                                    (0 != string.Compare(hdfDefaultTemplate.Value, sTemplateKey, true) ||
                                    sDefaultTemplate.Length == 0))
                                {
                                    bItemSelected = true;
                                }
                                else if (0 == string.Compare(sDescription, sSelectedTemplate, true) ||
                                    0 == string.Compare(sItemKey, sDefaultTemplate))
                                {
                                    bItemSelected = true;
                                }
                                // Only the first matching row is selected. For example, with
                                // wanted "T2" equal to the stored default "T2", rule 1 fails and
                                // rule 2 selects T2 by key.
                                if (bItemSelected && !bSelectionSet)
                                {
                                    // The matching item is the one just added, hence `Count - 1`.
                                    // The stored default moves to it, and the local default is
                                    // cleared.
                                    ddlTemplates.SelectedIndex = ddlTemplates.Items.Count - 1;
                                    hdfDefaultTemplate.Value = sItemKey;
                                    sDefaultTemplate = string.Empty;
                                    bSelectionSet = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    TemplatesRow.Visible = false;
                    btnOk.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void ShowHandleCheckbox()
        {
            try
            {
                // The checkbox appears only when configuration allows it, the link is not a manual
                // decision, the activity is not yet handled and no case key is set.
                if (m_App.Config.CanShowHandleActivityInAnswer &&
                    !IsManualDecision && !ActivityIsHandled && string.IsNullOrEmpty(CaseItemKey))
                {
                    HandleRow.Visible = true;

                    // The default check state is applied only on first load, so the user's choice
                    // survives postbacks.
                    if (!Page.IsPostBack)
                        chkHandle.Checked = !m_App.Config.DontShowHandleActivityAsCheckedInAnswer;

                    lblHandelText.Text = DornenoGlobal.HtmlEncode(this.m_sHandleActivityText);
                }
                else
                {
                    HandleRow.Visible = false;
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void ProcessLetter(string sLetterTargetBook)
        {
            try
            {
                string sAnswerItemKey = string.Empty;

                // A letter replaces any earlier answer item created by this wizard.
                RemoveAnswerItem();

                GaltaNiaDocument di = new GaltaNiaDocument();
                di.Application = this.m_App;
                // A plain new document is created in the target book; its default template and key
                // are kept in hidden fields.
                di.NewItem(sLetterTargetBook, "DOCUMENT");
                hdfDefaultTemplate.Value = di.DefaultTemplateKey;
                hdfWindow.Value = "CREATELETTER";

                if (!string.IsNullOrEmpty(di.ItemKey))
                {
                    sAnswerItemKey = di.ItemKey;
                    NewAnswerItemKey = sAnswerItemKey;
                }

                // The key is sent to the client even when empty, so the client learns that no item
                // exists.
                AddClientScript(sAnswerItemKey);

                btnOk.Enabled = true;
                this.chkHandle.Visible = false;
                this.TemplatesRow.Visible = false;
                this.SourceItemDropdown.Visible = false;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void ProcessSelectedBook(string sAnswerTargetBook)
        {
            try
            {
                // An empty book does nothing, not even the client script.
                if (!string.IsNullOrEmpty(sAnswerTargetBook))
                {
                    RemoveAnswerItem();

                    IGaltaNiaDocument di = GaltaNia.GetIGaltaNiaFromType(
                        "DOCUMENT") as IGaltaNiaDocument;
                    string answerItemKey = string.Empty;
                    // An empty source hidden field means own initiative.
                    string selectedSourceItem = (hdfSourceItem.Value.Trim().Length == 0) ?
                        sOwnInitiative : hdfSourceItem.Value;

                    if (0 != string.Compare(sAnswerTargetBook, "-1"))
                    {
                        // View-client users skip the rights checks below and may create the answer
                        // item.
                        bool bMayEdit = m_App.User.IsViewclient();

                        if (!bMayEdit)
                        {
                            // Check if the user may add to the book. This is a maintenance operation
                            // and must be possible if the used may add. Even if the user has only send rights
                            IGaltaNiaContainer diTargetContainer =
                                (GaltaNia.GetIGaltaNiaFromKey(sAnswerTargetBook, this.m_App, "CONTAINER")
                                as IGaltaNiaContainer);
                            bMayEdit = diTargetContainer.Rights.MayEdit;
                            if (!bMayEdit && diTargetContainer.IsExclusiveDocumentBook)
                            {
                                // For an exclusive document book, edit rights on the source item
                                // decide.
                                bMayEdit = (SourceItem.Rights.MayEdit);
                            }
                            if (!bMayEdit && !m_App.Config.DoNotElevatePendingItemRights)
                            {
                                // Normally user receives permission to change the answer item.
                                // Configuration may block that permission.
                                bMayEdit = true;
                            }
                        }

                        if (bMayEdit)
                        {
                            di.Application = m_App;
                            string targetItemKey = string.Empty;

                            // The answer targets the main item unless the main item is not a
                            // document and a source document was chosen; that document is then
                            // answered instead.
                            targetItemKey = MainItem.ItemKey;

                            if (0 != string.Compare(MainItem.ItemType, "DOCUMENT", true))
                            {
                                if (0 != string.Compare(selectedSourceItem, sOwnInitiative, true))
                                {
                                    targetItemKey = selectedSourceItem;
                                }
                            }

                            if (targetItemKey.Length > 0)
                            {
                                // Selected roles are resolved from the role data set and the two
                                // inputs of the roles control; their count is exposed through the
                                // main item's display context.
                                Hashtable selectedRoles = m_App.Item.GetSelectedRoleItems(RoleDataSet, this.DornenoSelectRolesControl.SelectedRoleItemInput.Value, this.DornenoSelectRolesControl.SelectedAdrAndContItems.Value);
                                if (selectedRoles != null)
                                {
                                    // Insert the selected roles count in maintext displaycontext
                                    MainItem.DisplayContext["SelectedRoleItemsCount"] = selectedRoles.Count;
                                }
                                MainItem.DisplayContext["SelectedRoleItemInput"] = this.DornenoSelectRolesControl.SelectedRoleItemInput.Value;
                                di = m_App.Item.CreateAnswerItem(targetItemKey,
                                    sAnswerTargetBook, string.Empty, true,
                                    MainItem, selectedRoles);

                                // Copy DUAD datafields from answered document to answer document
                                CopyUpdatedAddressData(di);

                                // The selected roles are cached under `SELECTEDADDRESSROLE_<answer
                                // key>`; `RemoveAnswerItem` removes that entry.
                                string sessionVarKey = "SELECTEDADDRESSROLE_" + di.ItemKey;
                                m_App.Cache.InMemoryCache[sessionVarKey] = selectedRoles;
                                // The link field name depends on whether workflow is configured.
                                string fieldLinkKey = m_App.Config.UseWorkflow ?
                                    "WORKFLOWLINKINSTANCEDOC1" : "ACTIVITYDOC1";
                                // The link uses the host-supplied `SourceItemKey`, not the chosen
                                // source document.
                                di.LinkItemByKey(SourceItemKey, fieldLinkKey, true);
                            }
                        }
                    }

                    // Only a document with a key updates `NewAnswerItemKey`; otherwise the key
                    // cleared by `RemoveAnswerItem` stays empty.
                    if (!string.IsNullOrEmpty(di.ItemKey))
                    {
                        answerItemKey = di.ItemKey;
                        NewAnswerItemKey = answerItemKey;
                        // The value of the `ANSWERTEMPLATE()` macro field goes to
                        // `hdfAnswerTemplate`, which `CreateTemplateDropdown` treats as the user's
                        // chosen template.
                        DornenoField fldAnswerTemplate = di.FormFields.GetMacroField("ANSWERTEMPLATE()");
                        if (fldAnswerTemplate != null)
                        {
                            string answerTemplate = DornenoGlobal.ConvertNullAndTrim(
                                di.ItemDataRow[fldAnswerTemplate.Field]);
                            hdfAnswerTemplate.Value = answerTemplate;
                        }
                    }

                    AddClientScript(answerItemKey);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void CopyUpdatedAddressData(IGaltaNiaDocument diTarget)
        {
            string sCreatedAddressData = string.Empty;

            try
            {
                // A posted confirmation outcome overrides the configured mode; 0 or unparsed input
                // falls back to configuration.
                int iApplyUpdatedAddressData = DornenoGlobal.ConvertNullToInt32(inpConfirmOutcome.Value);
                if (iApplyUpdatedAddressData == 0)
                {
                    iApplyUpdatedAddressData = m_App.Config.ApplyUpdatedAddressData;
                }

                GaltaNiaDocument.ApplyUpdatedAddressData applyUpdatedAddressData =
                (GaltaNiaDocument.ApplyUpdatedAddressData)iApplyUpdatedAddressData;

                if (applyUpdatedAddressData != GaltaNiaDocument.ApplyUpdatedAddressData.DontCopyDataFromAnsweredDocument)
                {
                    // `GetUpdatedAddressData` returns the changed fields and, through the out
                    // value, a text describing them.
                    NameValueCollection nvc = diTarget.GetUpdatedAddressData(out sCreatedAddressData);

                    if (nvc != null && nvc.Count > 0)
                    {
                        // Fields are written and committed only in the copy-without-confirmation
                        // mode.
                        if (applyUpdatedAddressData == GaltaNiaDocument.ApplyUpdatedAddressData.CopyDataWithoutConfirmation)
                        {
                            foreach (string key in nvc.AllKeys)
                            {
                                diTarget.ItemDataRow[key] = nvc[key];
                            }
                            diTarget.Commit();
                        }
                    }

                    // In ask-for-confirmation mode, the description is put into the `%1` slot of
                    // the confirm text and stored in `inpConfirmText`.
                    if (0 < sCreatedAddressData.Length &&
                        applyUpdatedAddressData == GaltaNiaDocument.ApplyUpdatedAddressData.AlwaysAskForConfirmtion)
                    {
                        sCreatedAddressData = m_sApplyUpdatedAddressDataConfirmText.Replace("%1", sCreatedAddressData);
                        inpConfirmText.Value = sCreatedAddressData;
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        private void RemoveAnswerItem()
        {
            try
            {
                // The key comes from the hidden field, so this removes the item created on an
                // earlier request.
                string sAnswerItemKey = NewAnswerItemKey;
                if (sAnswerItemKey.Length > 0)
                {
                    GaltaNiaDocument di = new GaltaNiaDocument(sAnswerItemKey, m_App);
                    if (di != null && di.Exists)
                    {
                        // Only recent items created by this user are deleted; any other item is
                        // kept, and the refusal is logged.
                        if (MayDeleteAnswerItem(di))
                        {
                            di.DisplayContext["ReleaseSequenceNumofDeletedItem"] = true;
                            di.DeleteItem();
                        }
                        else
                        {
                            LogAnswerItemNotDeleted(di);
                        }
                    }
                    // The stored key is cleared whether or not the item existed or was deleted.
                    NewAnswerItemKey = null;

                    // The cached role selection for this answer item is removed together with the
                    // key.
                    string sessionVarKey = "SELECTEDADDRESSROLE_" + di.ItemKey;
                    if (m_App.Cache.InMemoryCache.Contains(sessionVarKey))
                    {
                        m_App.Cache.InMemoryCache.Remove(sessionVarKey);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Returns true when the item has no timestamp. Otherwise it needs: modified at or after
        /// the comparison time, and either no creation date or creation at or after that time by an
        /// empty or current user. Failures return false.
        /// </summary>
        private bool MayDeleteAnswerItem(GaltaNiaDocument di)
        {
            try
            {
                string sTimestamp = DornenoGlobal.ConvertNullAndTrim(
                    di.ItemDataRow["ITEM_TIMESTAMP"]);
                if (sTimestamp.Length == 0) return true;

                DateTime dtModified = DornenoGlobal.TimestampToDate(sTimestamp);

                DateTime dtComparsionDateTime = GetComparisonDateTime();
                // Example: with comparison 10:00, an item modified at 10:30 and created at 10:15
                // by the current user is deletable; one created at 09:00 is not.
                if (dtModified >= dtComparsionDateTime)
                {
                    if (di.ItemDataRow.IsNull("ITEM_CREATED")) return true;

                    DateTime dtCreated =
                        DornenoGlobal.ConvertNullToDate(di.ItemDataRow["ITEM_CREATED"]);
                    if (dtCreated >= dtComparsionDateTime)
                    {
                        string sCreatedBy = DornenoGlobal.ConvertNullAndTrim(
                            di.ItemDataRow["ITEM_CREATED_BY"]);
                        if (sCreatedBy.Length == 0 ||
                            0 == string.Compare(sCreatedBy, m_App.User.UserName, true))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return false;
        }

        /// <summary>
        /// Uses the `TS` query value; if it is missing or does not parse to a date, the limit is
        /// two hours before now.
        /// </summary>
        private DateTime GetComparisonDateTime()
        {
            string sTimestamp = Request.QueryString["TS"];
            if (string.IsNullOrEmpty(sTimestamp))
            {
                sTimestamp = DornenoGlobal.TimestampString(DateTime.Now.AddHours(-2));
            }

            DateTime dtComparsionDateTime = DornenoGlobal.TimestampToDate(sTimestamp);
            if (dtComparsionDateTime == DateTime.MinValue)
            {
                dtComparsionDateTime = DateTime.Now.AddHours(-2);
            }

            return dtComparsionDateTime;
        }

        /// <summary>
        /// Writes a trace warning and records an empty general audit transaction on the item under
        /// "ANSWERITEM".
        /// </summary>
        private void LogAnswerItemNotDeleted(GaltaNiaDocument di)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine(
                    string.Format("Prevented deletion of {0} by user {1}", di.ItemKey,
                    m_App.User.UserName) + " in RemoveAnswerItem", "WARNING");

                m_App.Audit.Data.StartAuditTransaction(
                    di.ItemKey, "ANSWERITEM", Dorneno.DornenoApp.App.AuditType.General);
                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
        }

        private void ddlDocumentBooks_SelectedIndexChanged()
        {
            // Letter windows create a plain document in the book; other windows create a linked
            // answer item.
            if (0 == string.Compare(WindowType, "CREATELETTER", true))
            {
                ProcessLetter(this.hdfSelectedDocumentBook.Value);
            }
            else
            {
                ProcessSelectedBook(this.hdfSelectedDocumentBook.Value);
            }
        }

        protected void btnOk_Click(object sender, System.EventArgs e)
        {
            // When a file is chosen, a failed upload stops here, so the reply is not updated and
            // the activity is not reloaded.
            if (rdbSelectFile.Checked)
            {
                if (!UploadFile())
                {
                    return;
                }
            }

            // The answer item is resolved from the key kept in the hidden field.
            IGaltaNia answerItem = GaltaNia.GetIGaltaNiaFromKey(NewAnswerItemKey, m_App);
            m_App.Item.UpdateReplyInMemo(answerItem);

            // A startup script tells the client to reload the activity.
            this.Page.ClientScript.RegisterStartupScript(GetType(), "ReloadActivity", "DornenoEventSend(null, 'formbody', 'ReloadActivity', null);", true);
        }

        private bool UploadFile()
        {
            string sFileError;

            // No current file means nothing was uploaded; the user is warned and false is
            // returned.
            if (FileUploadController.Status.CurrentFile != null)
            {
                foreach (UploadedFile file in FileUploadController.Status.UploadedFiles)
                {
                    sFileError = string.Empty;
                    // Only the file name is kept; the target name has illegal characters stripped,
                    // allowing Unicode if configured.
                    string fileName = Path.GetFileName(file.FileName);
                    string sDestination = DornenoGlobal.AssemblePath(m_sUploadTempPath,
                        DornenoGlobal.StripIlligalDirChars(fileName,
                         string.Empty, null, m_App.Config.EnableUnicodeFilenames));

                    // The upload is moved inside the temp folder from its raw name to the cleaned
                    // name.
                    DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(m_sUploadTempPath, fileName),
                        sDestination);

                    if (DornenoFSO.FileExists(sDestination))
                    {
                        GaltaNiaBlob di = new GaltaNiaBlob();
                        di.Application = m_App;
                        // The file becomes a blob under the answer item with a fresh UID.
                        bool bItemAdded = di.NewItem(NewAnswerItemKey, "BLOB",
                            DornenoGlobal.DornenoGetUID(), sDestination);
                        // Three blob errors carry a message for the user; other outcomes leave the
                        // message empty.
                        if (di.Error == BlobError.FileDoesNotExist ||
                            di.Error == BlobError.UploadFailed ||
                            di.Error == BlobError.ScanError)
                        {
                            sFileError = di.ErrorMessage;
                        }

                        // The temp copy is deleted whatever the blob outcome.
                        File.Delete(sDestination); // Delete file from temp folder

                        if (!bItemAdded)
                        {
                            // A failing daily usage status replaces the blob message.
                            if (m_App.DailyUsage.Status != DailyUsageStatus.Success)
                            {
                                sFileError = m_App.DailyUsage.StatusMessage;
                            }

                            if (!string.IsNullOrEmpty(sFileError))
                            {
                                // An alert is shown only when there is a message; the false return
                                // keeps the wizard open.
                                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "StartUp", "alert(" + DornenoGlobal.JSEncodeQuoted(sFileError) + ");", true);
                            }
                            return false;
                        }
                        else
                        {
                            // The "StartUp" key is shared with the error alert; the client script
                            // manager keeps only the first block registered under one type and
                            // key.
                            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "StartUp", @"DornenoEventSend(null, null, 'AnswerWizardClosed', null);", true);
                        }
                    }
                }
            }
            else
            {
                // The warning is followed by `ClearButtonBusy` after 500 ms.
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "NoFileWarning", "alert(" + DornenoGlobal.JSEncodeQuoted(this.m_App.LoadString("ANSWERWINDOW_WARNINGMESSAGE")) + ");setTimeout('ClearButtonBusy()', 500);", true);
                return false;
            }
            return true;
        }

        private void AddClientScript(string sAnswerItemKey)
        {
            try
            {
                string sScript = string.Empty;
                // The `typeof` guard avoids a script error on pages without `DornenoEventSend`.
                sScript = "if (typeof DornenoEventSend == 'function')\r\n";
                sScript += " DornenoEventSend(null, 'AnswerWizard', 'AnswerItem', " +
                    DornenoGlobal.JSEncodeQuoted(sAnswerItemKey) + ");\r\n";

                // Only the first answer-item event per request is registered; later calls in the
                // same request are ignored.
                if (!this.Page.ClientScript.IsClientScriptBlockRegistered(
                    "AnswerItemEvent"))
                {
                    this.Page.ClientScript.RegisterClientScriptBlock(
                        this.Page.GetType(), "AnswerItemEvent", sScript, true);
                }
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        public string SourceItemKey
        {
            get { return m_sSourceItemKey; }
            set { this.m_sSourceItemKey = value; }
        }

        public string CaseItemKey
        {
            get { return this.m_sCaseItemKey; }
            set { this.m_sCaseItemKey = value; }
        }

        public string SelectTemplateText
        {
            set { m_sSelectTemplateText = value; }
        }

        public string CheckItemDataText
        {
            set { m_sCheckItemDataText = value; }
        }

        public string SelectDocumentBookText
        {
            set { m_sSelectDocumentBookText = value; }
        }

        public string SelectSourceText
        {
            set { m_sSelectSourceText = value; }
        }

        public string OwnInitiativeText
        {
            set { m_sOwnInitiativeText = value; }
        }

        public string SelectBookText
        {
            set { m_sSelectBookText = value; }
        }

        public string HandleActivityText
        {
            set { m_sHandleActivityText = value; }
        }

        public string StepText
        {
            set { m_sStepText = value; }
        }

        public string OkButtonText
        {
            set { m_sOkButtonText = value; }
        }

        public string CancelButtonText
        {
            get { return m_sCancelButtonText; }
            set { m_sCancelButtonText = value; }
        }

        public string SelectFileText
        {
            get;
            set;
        }

        public string SelectNoneText
        {
            get;
            set;
        }

        /// <summary>
        /// Authentication is needed only with workflow on, outside the letter window, without a
        /// case key, and when the link instance demands it.
        /// </summary>
        public bool DoAuthentication
        {
            get
            {
                return this.m_App.Config.UseWorkflow &&
                    string.Compare(this.m_sWindowType, "CREATELETTER", true) != 0 &&
                    string.IsNullOrEmpty(this.m_sCaseItemKey) &&
                    (this.WorkflowLinkInstance.IsAuthenticationRequired);
            }
        }

        public string ApplyUpdatedAddressDataConfirmText
        {
            get { return m_sApplyUpdatedAddressDataConfirmText; }
            set { m_sApplyUpdatedAddressDataConfirmText = value; }
        }

        public HiddenField HiddenFieldShowPopup
        {
            get { return hdfShowPopup; }
        }

        /// <summary>
        /// True only for a decision link whose decision type is manual.
        /// </summary>
        private bool IsManualDecision
        {
            get
            {
                IGaltaNiaDecisionLinkInstance di = this.WorkflowLinkInstance as IGaltaNiaDecisionLinkInstance;
                if ((di != null) && (this.WorkflowLinkInstance.LinkInstanceType == LinkType.Decision)
                    && (di.DecisionType == LinkDecisionType.Manual))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True unless configuration both hides the checkbox and defaults it to unchecked, or the
        /// link is a manual decision, already handled, or a case key is set.
        /// </summary>
        public bool HandleActivity
        {
            get
            {
                bool bHandleActivity = true;

                try
                {
                    // Example: with the checkbox hidden by configuration but not defaulted to
                    // unchecked, this stays true even though the user never sees the choice.
                    if ((m_App.Config.DontShowHandleActivityAsCheckedInAnswer &&
                        !m_App.Config.CanShowHandleActivityInAnswer) ||
                        IsManualDecision || ActivityIsHandled ||
                        !string.IsNullOrEmpty(this.CaseItemKey))
                    {
                        bHandleActivity = false;
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }

                return bHandleActivity;
            }
        }

        public bool ActivityIsHandled
        {
            get
            {
                bool bHandled = false;

                try
                {
                    // Only meaningful with workflow; without it the activity never counts as
                    // handled here.
                    bHandled = (m_App.Config.UseWorkflow) &&
                               (this.WorkflowLinkInstance as IGaltaNiaWFLinkInstance != null) &&
                               (WorkflowLinkInstance.IsCompleted);
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }

                return bHandled;
            }
        }

        private string NewAnswerItemKey
        {
            get
            {
                return hdfNewAnswerItem.Value;
            }
            set
            {
                // The setter trims the value through `ConvertNullAndTrim` before storing it in the
                // hidden field.
                hdfNewAnswerItem.Value = DornenoGlobal.ConvertNullAndTrim(value);
            }
        }

        private IGaltaNiaWFLinkInstance WorkflowLinkInstance
        {
            get
            {
                // Loaded once, and only when workflow is on and a source key is set; otherwise it
                // stays null.
                if (m_diWFIntstance == null &&
                    m_App.Config.UseWorkflow &&
                    !string.IsNullOrEmpty(m_sSourceItemKey))
                {
                    m_diWFIntstance = GaltaNia.GetIGaltaNiaFromKey(m_sSourceItemKey, m_App, "WORKFLOWLINKINSTANCE")
                        as IGaltaNiaWFLinkInstance;
                }
                return m_diWFIntstance;
            }
        }

        private IGaltaNiaActivity ActivityItem
        {
            get
            {
                // Loaded only when workflow is off; with workflow on it stays null.
                if (m_diActivity == null && !m_App.Config.UseWorkflow)
                {
                    m_diActivity = GaltaNia.GetIGaltaNiaFromKey(SourceItemKey, m_App, "ACTIVITY")
                        as IGaltaNiaActivity;
                }
                return m_diActivity;
            }
        }

        private string TemplateKey
        {
            get
            {
                string sRetVal = string.Empty;
                try
                {
                    // Returns the value of the selected template, or empty when none is selected.
                    if (ddlTemplates != null && ddlTemplates.SelectedIndex >= 0)
                    {
                        sRetVal = ddlTemplates.Items[ddlTemplates.SelectedIndex].Value;
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
                return sRetVal;
            }
        }

        private bool AnsBookUserRight
        {
            get
            {
                if (m_bAnsBookUserRight == -1)
                {
                    // Configuration is read at most once per control instance.
                    m_bAnsBookUserRight = m_App.Config.AnswerBookUseRights ? 1 : 0;
                }
                return (m_bAnsBookUserRight == 1);
            }
        }

        private string WindowType
        {
            get
            {
                // Read from the `WINDOW` query value and sanitized; it is re-read on each access
                // while it is empty.
                if (string.IsNullOrEmpty(m_sWindowType))
                    m_sWindowType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WINDOW"]);
                return m_sWindowType;
            }
        }

        private IGaltaNia MainItem
        {
            get
            {
                try
                {
                    // Never loaded in the letter window. Otherwise the source is a case folder,
                    // else the workflow link's main item, else the activity's main item; a failed
                    // load stays null and is retried on the next access.
                    if (m_diMainItem == null && 0 != string.Compare(WindowType, "CREATELETTER", true))
                    {
                        if (!string.IsNullOrEmpty(m_sCaseItemKey))
                        {
                            m_diMainItem = GaltaNia.GetIGaltaNiaFromKey(m_sCaseItemKey, m_App, "FOLDER") as IGaltaNiaFolder;
                        }
                        else if (m_App.Config.UseWorkflow)
                        {
                            m_diMainItem = this.WorkflowLinkInstance.MainItem;
                        }
                        else
                        {
                            m_diMainItem = this.ActivityItem.MainItem;
                        }
                    }
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
                return m_diMainItem;
            }
        }

        public string RoleSelectionText
        {
            set { m_sRoleSelectionText = value; }
        }

        #region DornenoMultiSelectRoles
        protected string BusyText
        {
            // Localized "BUSY" text for the roles markup.
            get { return m_App.LoadString("BUSY"); }
        }

        private IGaltaNia SourceItem
        {
            get
            {
                try
                {
                    string sSourceItemType = string.Empty;
                    string sSourceItemKey = GetSourceItemKey(out sSourceItemType);

                    // The cached item is reloaded whenever the key from `GetSourceItemKey` differs
                    // from the cached item's key, ignoring case.
                    if (m_diSourceItem == null && sSourceItemKey.Length > 0)
                    {
                        this.m_diSourceItem = GaltaNia.GetIGaltaNiaFromKey(
                            sSourceItemKey, this.m_App, sSourceItemType);
                    }
                    else if (m_diSourceItem != null && 0 != string.Compare(
                        this.m_diSourceItem.ItemKey, sSourceItemKey, true))
                    {
                        this.m_diSourceItem = GaltaNia.GetIGaltaNiaFromKey(
                            sSourceItemKey, this.m_App, sSourceItemType);
                    }

                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc);
                }
                return m_diSourceItem;
            }
        }

        private DataSet RoleDataSet
        {
            get
            {
                // Loaded from the source item current at first access, then kept for the rest of
                // the request.
                if (m_dsRoles == null)
                {
                    if (this.SourceItem != null)
                        this.m_dsRoles = this.SourceItem.GetRoleDataSet();
                }
                return m_dsRoles;
            }
        }

        private string GetSourceItemKey(out string sSourceItemType)
        {
            string sRetVal = string.Empty;
            sSourceItemType = string.Empty;

            try
            {
                // Example: with a folder main item and `hdfSourceItem` "D1", the result is "D1"
                // with type DOCUMENT; with a document main item, that document's key and type are
                // used.
                string selectedSourceItem = (hdfSourceItem.Value.Trim().Length == 0) ?
                    sOwnInitiative : hdfSourceItem.Value;

                if (MainItem != null)
                {
                    sRetVal = MainItem.ItemKey;
                    sSourceItemType = MainItem.ItemType;
                }

                // A chosen source document overrides the main item only when the main item is
                // missing or is not a document.
                if (MainItem == null || 0 != string.Compare(MainItem.ItemType, "DOCUMENT", true))
                {
                    if (0 != string.Compare(selectedSourceItem, sOwnInitiative, true))
                    { 
                        sRetVal = selectedSourceItem;
                        sSourceItemType = "DOCUMENT";
                    }
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return sRetVal;
        }

        private bool ShowRoleSelectionStep(string sStepText)
        {
            bool bShowStep = false;

            try
            {
                // The step shows only when the source item yields a role data set whose `ROLE`
                // table has rows.
                if (this.SourceItem != null)
                {
                    if (RoleDataSet != null)
                    {
                        DornenoSelectRolesControl.WindowName = "answerdefinition";
                        this.DornenoSelectRolesControl.RoleDataSet = RoleDataSet;
                        this.DornenoSelectRolesControl.SourceItemkey = m_diSourceItem.ItemKey;
                        if (RoleDataSet != null && RoleDataSet.Tables["ROLE"] != null && RoleDataSet.Tables["ROLE"].Rows.Count > 0)
                        {
                            this.lblRoleSelectionStep.Text = DornenoGlobal.HtmlEncode(sStepText);
                            this.lblRoleSelectionText.Text = DornenoGlobal.HtmlEncode(m_sRoleSelectionText);
                            this.DornenoSelectRolesControl.AddItemsToRoleSelectionDropdown();

                            if (!Page.IsPostBack)
                            {
                                // On first load all roles are preselected with "ALL".
                                this.DornenoSelectRolesControl.SelectedRoleItemInput.Value = "ALL";
                            }

                            bShowStep = true;
                            this.DornenoSelectRolesControl.SetSelectedRoleCount();

                            // The link opens the role window for the main item's key, naming this
                            // window "answerdefinition".
                            this.DornenoSelectRolesControl.SelectRolesLink.HRef = "javascript:OpenAddressContactWindow('SelectRoleItems.aspx?SourceItem=" + MainItem.ItemKey + "&WindowName=answerdefinition');";
                            DornenoSelectRolesControl.RolesDropdownTableRow.Attributes.Add("style", "float:left");
                            DornenoSelectRolesControl.SelectRolesDropdown.Attributes.Add("onchange", "ddlRoleSelectionOnChange(this);");
                        }
                    }
                }

                // When hidden, the rows disappear and the selection input is emptied so no stale
                // roles are posted.
                if (!bShowStep)
                {
                    this.trRoleSelectionStep.Visible = false;
                    this.trRoleSelectionText.Visible = false;
                    this.trRoleSelectionDropDown.Visible = false;
                    this.DornenoSelectRolesControl.SelectedRoleItemInput.Value = "";
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }

            return bShowStep;
        }

        #endregion DornenoMultiSelectRoles
    }
}
