/*
 * Builds the file list shown in a popup for one item. Page_Init reads query-string switches such
 * as checkbox mode, signing, layout and file count. Page_Load prepares the hidden key fields and
 * calls LoadFileData, which refills pnlData with a generated HtmlTable. When the item has a main
 * document, that document's files are listed directly; otherwise each related document gets a
 * collapsible header row followed by its own files. Files appear as checkbox rows, as link rows or
 * inside thumbnail viewer controls. Fields carry state between the row builders, such as the
 * action, the file counts, m_bFileExists and the cached signing request, so the order in which
 * rows are built decides how checkboxes start out.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using clsDirectApp = Decos.TorraDex.clsDirectApp;

namespace Dorneno.TorraDex
{
    public class DornenoShowFile : System.Web.UI.UserControl
    {
        /// <summary>
        /// Session key under which LoadFileData appends |key| for each main document whose files it
        /// listed; AddValueToSession keeps repeats out of the stored value.
        /// </summary>
        const string m_sDocumentState = "ExpandedDocuments";
        /// <summary>
        /// Switches read from the query string in Page_Init. LoadFileData may override the checkbox
        /// switch in JoinNow open mode, and sign selection is turned off when the signing service
        /// is on but no signing request loads.
        /// </summary>
        bool m_bShowCheckbox = false;
        bool m_bShowSignSelection = false;
        bool m_bShowOpenFileSelection = false;

        private string m_sAction = string.Empty;
        /// <summary>
        /// File count, -1 until set. Page_Init takes it from the files query value and
        /// RecalculateFileCount replaces it. LoadFileData then sets it or adds to it while rows are
        /// built, and AddCheckbox and AddDocumentCheckbox read it during the build to choose
        /// default JoinNow ticks.
        /// </summary>
        private int m_iFiles = -1;
        /// <summary>
        /// Total number of files across all related documents, summed in a first pass before any
        /// checkbox exists. It stays -1 in the main-document case, so Math.Max in AddCheckbox then
        /// falls back to m_iFiles.
        /// </summary>
        private int m_iTotalFiles = -1;
        private DornenoApp.App m_App = Common.DornenoApp;
        /// <summary>
        /// Key of the decision-making document, from the dmd query value. While it is empty,
        /// RelationExists returns false and no checkbox is disabled for an existing relation.
        /// </summary>
        private string m_sDMD_ItemKey = string.Empty;
        /// <summary>
        /// Text shown next to the warning icon in FileSizeWarningCell; stays empty unless the
        /// hosting page sets it.
        /// </summary>
        public string MaxFileSizeMessage = string.Empty;
        /// <summary>
        /// Per-row state shared by AddBlobRows, AddCheckbox, AddFile and AddDocumentCheckbox. False
        /// unticks and disables the checkbox, disables the name input and dims the file cell.
        /// </summary>
        private bool m_bFileExists = true;

        /// <summary>
        /// Default panel size, used when neither pw nor ph is given. On a non-tablet view these
        /// numbers give a 976px panel, a 956px table and a 519px panel height.
        /// </summary>
        const int PANEL_WIDTH = 1000;
        const int PANEL_HEIGHT = 600;
        /// <summary>
        /// Item key used for the select-all checkbox, which gives it the ID
        /// chk_togglefileselection. AddCheckbox keeps this key out of the hidden list of selected
        /// keys.
        /// </summary>
        const string TOGGLEID = "togglefileselection";
        /// <summary>
        /// True when the current user is in JoinNow open mode. LoadFileData sets it, and AddFile,
        /// AddCheckbox, AddDocumentCheckbox and AddFileSelectionCheckBox read it for default ticks,
        /// input sizes and classes.
        /// </summary>
        bool m_bJoinNowOpen = false;
        /// <summary>
        /// Thumbnail viewer used by the previous call to AddBlobRowsUsingThumbnailViewer; null
        /// means ucFiles has not been used yet.
        /// </summary>
        private DornenoThumbnailViewer m_dtv;
        private ShowFileLayout m_enLayout;
        public enum ShowFileLayout
        {
            Default,
            DecisionMaking
        }

        /// <summary>
        /// Cache behind the SigningRequest property.
        /// </summary>
        private SigningRequest m_SigningRequest = null;

        /// <summary>
        /// Limit compared with each blob's GetFileSize in checkbox rows. A value of 0 or less turns
        /// the check off; the hosting page sets it.
        /// </summary>
        public int MaxFileSize = 0;

        /// <summary>
        /// ASP.NET fills these from the user control's server controls of the same ID.
        /// </summary>
        protected Button btnSelectFolder;
        protected Button btnMainItem;
        /// <summary>
        /// Hidden fields that carry selected keys between browser and server. On postback,
        /// AddCheckbox and AddDocumentCheckbox read hdnSelectedFileKeys to restore ticks.
        /// </summary>
        protected HtmlInputHidden hdnSelectedFileKeys;
        protected HtmlInputHidden hdnSelectedDocumentKeys;
        protected HtmlTable tblFiles;
        protected DornenoThumbnailViewer ucFiles;
        protected Panel pnlData;

        /// <summary>
        /// DecisionMaking layout shows the related-folder and main-case buttons and disables
        /// checkboxes for files already related to the dmd document. It also drops the label click
        /// handler and passes true to SetSelectedFiles.
        /// </summary>
        public ShowFileLayout Layout
        {
            get { return m_enLayout; }
            set
            {
                m_enLayout = value;
            }
        }
        /// <summary>
        /// When set, this text goes to the related-document lookup as BookNameOrSubjectFilter. An
        /// empty result then reports no files instead of no access.
        /// </summary>
        public String FilterText { get; set; } = null;

        #region Event Handlers

        /// <summary>
        /// Runs before Page_Load, so every query switch and Layout is settled before any row is
        /// built.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "DornenoBookTable.js");
            Common.IncludeJSFile(Page, "jquery-3.7.1.js");
            // These query values are read again on every request, postbacks included.
            m_bShowCheckbox = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["ShowCheckbox"]);
            m_bShowSignSelection = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["SIGN"]);
            // Reading SigningRequest here triggers its lazy load. If the signing service is on but
            // nothing loads, sign selection is dropped, so the later filtering by request files
            // does not run without a request.
            if (m_bShowSignSelection && m_App.Config.SigningServiceEnabled && SigningRequest == null) { m_bShowSignSelection = false; }
            m_bShowOpenFileSelection = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["OPENFILE"]);
            m_iFiles = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["files"]);
            m_sDMD_ItemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["dmd"]);
            // Only a Layout value of DM, in any letter case, selects DecisionMaking; any other
            // value, or none, gives Default.
            Layout = (string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["Layout"]), "DM", true) == 0) ? ShowFileLayout.DecisionMaking : ShowFileLayout.Default;

            pnlData.Controls.Clear();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Requested panel width and height. LoadFileData replaces them with PANEL_WIDTH and
            // PANEL_HEIGHT only when both are 0.
            int iWidth = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["pw"]);
            int iHeight = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["ph"]);
            // In JoinNow configuration this handler builds no rows. LoadFileData is public, and in
            // that mode it takes its item key from the JoinNowCurrentBookKey session value.
            if (DornenoApp.Config.IsJoinNow)
            {
                if (!Page.IsPostBack)
                {
                    Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Session["JoinNowCurrentStep"]);
                }
            }
            else
            {
                // A static client ID keeps the hidden field's browser id equal to its server ID,
                // so client script can find it. A field that is not Visible is not rendered, so
                // selections are only carried in checkbox mode.
                hdnSelectedFileKeys.ClientIDMode = System.Web.UI.ClientIDMode.Static;
                hdnSelectedFileKeys.Visible = m_bShowCheckbox;
                if (!IsPostBack)
                {
                    // Cleared on first load, so AddCheckbox starts from an empty list; on postback
                    // the posted value is kept and used to restore ticks.
                    hdnSelectedFileKeys.Value = string.Empty;
                }
                m_sAction = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["Action"]);
                // The document-key field is only set up for the copy action, where documents as
                // well as files get checkboxes.
                if (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0)
                {
                    hdnSelectedDocumentKeys.ClientIDMode = System.Web.UI.ClientIDMode.Static;
                    hdnSelectedDocumentKeys.Visible = m_bShowCheckbox;
                    if (!IsPostBack)
                    {
                        hdnSelectedDocumentKeys.Value = string.Empty;
                    }
                }
                AddFolderSelectionLink();
                LoadFileData(iWidth, iHeight);
            }
        }

        void AddFolderSelectionLink()
        {
            if (Layout == ShowFileLayout.DecisionMaking)
            {
                try
                {
                    btnSelectFolder.Visible = true;
                    btnSelectFolder.Text = m_App.LoadString("SELECTRELATEDFOLDER_TEXT");
                    btnMainItem.Text = m_App.LoadString("GOTOMAINCASE_TEXT");
                    string sMainItemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["I"]);
                    if (!string.IsNullOrEmpty(sMainItemKey))
                    {
                        // The d format writes the enum as its number, so DMLAYOUT=1. The key is
                        // escaped so that characters such as & or = cannot split the query string.
                        string sLink = string.Format("Relations.aspx?I={0}&DMLAYOUT={1:d}", Uri.EscapeDataString(sMainItemKey), ShowFileLayout.DecisionMaking);
                        // Returning false stops the button's postback, so only the popup opens, at
                        // the factors 0.8 and 0.8.
                        btnSelectFolder.OnClientClick = "javascript:showpopup('" + sLink + "', '', 0.8, 0.8); return false;";
                        btnMainItem.Visible = (string.Compare(sMainItemKey, Request.QueryString["dmmaincase"], true) != 0);
                    }
                }
                catch (Exception e)
                {
                    // A failure is written to trace and the page carries on without these buttons
                    // being set up.
                    System.Diagnostics.Trace.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Rebuilds pnlData from scratch and can be called again. It resets the total count, while
        /// m_iFiles keeps its query or earlier value until a branch below sets it.
        /// </summary>
        public void LoadFileData(int iWidth = 0, int iHeight = 0)
        {
            pnlData.Controls.Clear();
            m_iTotalFiles = -1;

            DataSet dsBlobItems;
            GaltaNiaDocument diDocument;
            HtmlTable htmlTable = new HtmlTable();
            // One Label instance serves every message this method adds to the panel or the table.
            Label label = new Label();

            m_sAction = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["Action"]);
            try
            {
                string sItemKey = (!DornenoApp.Config.IsJoinNow) ? Request.QueryString["I"] : Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]);
                if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(Request.QueryString["RecalculateFileCount"]))
                {
                    string lastSubFolderItemKey = string.Empty;
                    int maxDepthRelDoc = 0;
                    GaltaNia.IGaltaNia lastSubFolder = null;
                    // Replaces the files count from the query with the item's estimated count; the
                    // out values are not used here.
                    m_iFiles = m_App.Item.GetApproxLinkDocFileCount(sItemKey, out lastSubFolderItemKey, out lastSubFolder, out maxDepthRelDoc);
                }
                string sMainItemKey = string.Empty;
                if (!string.IsNullOrEmpty(sItemKey))
                {
                    // In JoinNow open mode, checkboxes are turned on only for the BestandIn and
                    // DocumentIn app types and off for every other type, overriding the
                    // ShowCheckbox query value either way.
                    m_bJoinNowOpen = m_App.User.CurrentJoinNowAppMode == JoinNow.Entities.JoinNowAppMode.Open;
                    if (m_bJoinNowOpen)
                    {
                        bool showCheckbox = (m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.BestandIn ||
                                                m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.DocumentIn);
                        m_bShowCheckbox = showCheckbox;
                        // The master page's btnSave, when it exists and the finish-wizard script
                        // is not registered, gets a click handler that opens the chosen file in
                        // Office.
                        HtmlInputButton btnSave = (HtmlInputButton)Page.Master.FindControl("btnSave");
                        if (btnSave != null && !Page.ClientScript.IsStartupScriptRegistered("EnableFinishWizard"))
                        {
                            if (m_App.User.CurrentJoinNowModeIsOpenInOffice)
                            {
                                btnSave.Attributes.Add("onclick", "GetFileAndOpenInOffice(this)");
                            }
                        }
                    }
                    htmlTable.Align = "Left";
                    htmlTable.Width = "100%";
                    // Als iWidth en iHeight 0 zijn dan mogen we ze hier zetten vanuit defaultwaarden
                    if (!(DornenoApp.Config.IsJoinNow))
                    {
                        if (iWidth == 0 && iHeight == 0)
                        {
                            iWidth = PANEL_WIDTH;
                            iHeight = PANEL_HEIGHT;
                        }
                        // Als er ergens een breete is opgegeven gaan we de breedte van de tabel en de div aanpassen,
                        // we doen de body niet anders wordt het in IE te breed
                        if (iWidth > 0 && iHeight > 0)
                        {
                            // The panel loses 24 pixels, or 32 on tablets. If 10 pixels or fewer
                            // would remain, no width is set and the table keeps 100%.
                            int iDivWidth = iWidth - ((m_App.User.CanViewTabletUI) ? 32 : 24);
                            if (iDivWidth > 10)
                            {
                                pnlData.Style[HtmlTextWriterStyle.Width] = iDivWidth.ToString() + "px";
                                if (!(DornenoApp.Config.IsMobileWebKit) && !m_App.User.CanViewTabletUI) { iDivWidth -= 16; } // Even wat licht terugkomen voor de vertical scrollbar.
                                    // This 4-pixel allowance applies in every case, whatever the
                                    // scrollbar test decided.
                                    iDivWidth -= 4; // Even een pixel of 2 terugkomen voor de borders.
                                // A bare number here, not a percentage, lets TableFixedWidth parse
                                // it, so description and details cells get matching widths; with
                                // 100% those cells get no width.
                                htmlTable.Width = iDivWidth.ToString();
                                htmlTable.Style["table-layout"] = "fixed";
                            }

                            // Vervolgens doen we ook de hoogte, de table is wel een stuk breder geworden dus er zal een scrollbar komen


                            int iDivHeight = iHeight - 81; // Even 81 pixels eraf halen, dit geeft aan dat tabel past
                            // If 10 pixels or fewer would remain, the height stays unset.
                            if (iDivHeight > 10)
                            {
                                pnlData.Style[HtmlTextWriterStyle.Height] = iDivHeight.ToString() + "px";
                            }
                        }
                    }
                    // Cleared on every load and set again only in JoinNow configuration below.
                    HttpContext.Current.Session["JoinNowLastSelectedItemKey"] = string.Empty;
                    // The item is read with read rights requested. GetFileMainItemKey picks the
                    // mode: a non-empty key lists that main document's files, and an empty one
                    // lists related documents.
                    GaltaNia.IGaltaNia diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App);
                    diItem.DisplayContext["NeededRight"] = Dorneno.EvdaBex.DornenoRights.Rights.dRread;
                    sMainItemKey = diItem.Application.Item.GetFileMainItemKey(diItem);

                    //add rows for folder specific things. 
                    AddMaxEmailSizeMessageRow(htmlTable);
                    // Vertical scrolling is set for checkbox mode and for the related-document
                    // list; on tablets it is forced to scroll.
                    if (m_bShowCheckbox || sMainItemKey.Length == 0)
                    {
                        pnlData.Style[HtmlTextWriterStyle.OverflowY] = (m_App.User.CanViewTabletUI) ? "scroll" : "auto";
                    }


                    // Voor een JoinNow is deze functionaliteit reeds elders opgelost. 
                    if (DornenoApp.Config.IsJoinNow)
                    {
                        // Clearing every panel style drops the sizes and scrolling set above. The
                        // stored key is the item itself for a folder or container, and otherwise
                        // the item's container.
                        pnlData.Style.Clear();
                        if (diItem is Dorneno.GaltaNia.IGaltaNiaFolder || diItem is Dorneno.GaltaNia.IGaltaNiaContainer)
                        {
                            HttpContext.Current.Session["JoinNowLastSelectedItemKey"] = diItem.ItemKey;
                        }
                        else
                        {
                            HttpContext.Current.Session["JoinNowLastSelectedItemKey"] = diItem.ContainerItemKey;
                        }
                    }

                    //file context
                    if (sMainItemKey.Length > 0)
                    {
                        htmlTable.ID = "tableFiles";
                        diDocument = new GaltaNiaDocument(sMainItemKey, m_App);
                        diDocument.DisplayContext["NeededRight"] = EvdaBex.DornenoRights.Rights.dRread;

                        // Passing true allows the automatic single-file open in JoinNow Office
                        // mode.
                        dsBlobItems = GetBlobItemsDataset(htmlTable, diDocument, true);
                        // In this case the select-all row is only added for two or more files; a
                        // single file gets just its own row.
                        if (dsBlobItems.Tables.Count > 0 && dsBlobItems.Tables[0].Rows.Count > 0)
                        {
                            m_iFiles = dsBlobItems.Tables[0].Rows.Count;
                            if (dsBlobItems.Tables[0].Rows.Count > 1)
                            {
                                AddFileSelectionCheckBox(htmlTable, m_App);
                            }
                            // Marks the document as expanded in session, for example by appending
                            // |K| to the ExpandedDocuments value.
                            AddValueToSession(m_sDocumentState, "|" + diDocument.ItemKey + "|");

                            AddBlobRows(htmlTable, dsBlobItems, diDocument.ItemKey);
                        }
                    }
                    //document context
                    else
                    {
                        htmlTable.ID = "tableDocuments";
                        string sRelType;
                        // A folder printed with checkboxes gets an extra first row for its form
                        // data, labelled with the PrintFolderDataText resource and ticked through
                        // a checkbox with ID chk_ItemData.
                        if (string.Compare(diItem.ItemType, "FOLDER", true) == 0 &&
                            m_bShowCheckbox &&
                            string.Compare(m_sAction, "PRINT", true) == 0)
                        {
                            string sMsg = (string)this.GetGlobalResourceObject("SydaFen", "ShowFilePopup_PrintFolderDataText");
                            AddFormItemDataRow(htmlTable, sMsg, sItemKey);
                        }
                        //add default order by clause
                        diItem.DisplayContext["RelDocOrder"] = "I.ITEM_TIMESTAMP DESC";
                        if (!string.IsNullOrEmpty(FilterText)) diItem.DisplayContext["BookNameOrSubjectFilter"] = FilterText;
                        // Default sort when this is not a documents-tab download. The chosen order
                        // is set on the item and in RelDocOrder before related documents are
                        // fetched.
                        string sOrderBy = "I.IT_SEQUENCE DESC";

                        // For a documents-tab download, the filter and sort that AppStatus holds
                        // for this item and relation type are applied.
                        if (IsDocumentsTabDownload(out sRelType))
                        {
                            string filterFields = AppStatus.GetFilterFields(diItem.ItemKey, sRelType);
                            string filterValues = AppStatus.GetFilterValues(diItem.ItemKey, sRelType);
                            diItem.SetItemFilter(filterFields, filterValues);
                            // BOOKSEQUENCE and BOOKNAME both map to IT_SEQUENCE, so a converted
                            // column of BOOKNAME DESC becomes I.IT_SEQUENCE DESC.
                            sOrderBy = "I." + Dorneno.DornenoApp.Item.SequenceToItSequence(AppStatus.GetSortColumn(diItem.ParentItem, sRelType)).Replace("BOOKSEQUENCE", "IT_SEQUENCE").Replace("BOOKNAME", "IT_SEQUENCE");
                        }
                        diItem.OrderBy = sOrderBy;
                        diItem.DisplayContext["RelDocOrder"] = sOrderBy;


                        // When the lookup returns null for a REPORT item, it falls back to the key
                        // stored in session under REPORT_ plus the user name.
                        ArrayList list = CommonWeb.GetRelatedDocumentItems(diItem);
                        if (list == null && string.Compare(diItem.ItemType, "REPORT") == 0)
                        {
                            string sRelatedDocKey = string.Empty;
                            sRelatedDocKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Page.Session["REPORT_" + diItem.Application.User.UserName]);
                            list = CommonWeb.GetRelatedKeysForReport(sItemKey, diItem, sRelatedDocKey);
                        }
                        if (list != null && list.Count > 0)
                        {
                            m_iFiles = 0;
                            // The total is taken before any checkbox is built, so the JoinNow
                            // default selection sees every listed file.
                            m_iTotalFiles = 0;
                            // First pass: fetch each document's files and add their count to
                            // m_iTotalFiles. The datasets are kept, so the second pass does not
                            // query again.
                            DataSet[] adsBlobItems = new DataSet[list.Count];
                            for (int i = 0; i < list.Count; i++)
                            {
                                GaltaNiaDocument.RelatedDocument rdCount = (GaltaNiaDocument.RelatedDocument)list[i];
                                rdCount.DocumentItem.DisplayContext["NeededRight"] = Dorneno.EvdaBex.DornenoRights.Rights.dRread;
                                // SKIPMERGEPENDINGFILE follows checkbox mode, as in the second
                                // pass, so both passes use the same context when fetching.
                                rdCount.DocumentItem.DisplayContext["SKIPMERGEPENDINGFILE"] = m_bShowCheckbox;
                                adsBlobItems[i] = GetBlobItemsDataset(htmlTable, rdCount.DocumentItem, false);
                                if (adsBlobItems[i] != null && adsBlobItems[i].Tables != null && adsBlobItems[i].Tables.Count > 0 && adsBlobItems[i].Tables[0].Rows != null)
                                {
                                    m_iTotalFiles += adsBlobItems[i].Tables[0].Rows.Count;
                                }
                            }
                            // For related documents the select-all row is added whenever
                            // checkboxes are on, even for a single file.
                            AddFileSelectionCheckBox(htmlTable, m_App);

                            // Second pass: a header row, then file rows, for each document.
                            // m_iFiles grows as it goes, so checkboxes built here see a running
                            // count, which is why AddCheckbox also takes m_iTotalFiles into
                            // account.
                            for (int i = 0; i < list.Count; i++)
                            {
                                GaltaNiaDocument.RelatedDocument rd = (GaltaNiaDocument.RelatedDocument)list[i];
                                rd.DocumentItem.DisplayContext["NeededRight"] = Dorneno.EvdaBex.DornenoRights.Rights.dRread;
                                //Bij het kopiëren van een document (Action.CopyMainCaseDocuments) moeten we het controleren hebben aan of uitzetten van bestanden met een pending file. We hebben een nieuwe flag gemaakt.
                                rd.DocumentItem.DisplayContext["SKIPMERGEPENDINGFILE"] = m_bShowCheckbox;
                                // Report items get no collapsible header; they get a book/sequence
                                // description row instead, and only when the document has files.
                                if (string.Compare(diItem.ItemType, "REPORT") != 0)
                                    AddDocumentItemRows(htmlTable, rd);
                                dsBlobItems = adsBlobItems[i];
                                if (dsBlobItems != null && dsBlobItems.Tables != null && dsBlobItems.Tables.Count > 0)
                                {
                                    if (dsBlobItems.Tables[0].Rows != null && dsBlobItems.Tables[0].Rows.Count > 0)
                                    {
                                        m_iFiles += dsBlobItems.Tables[0].Rows.Count;
                                        if (string.Compare(diItem.ItemType, "REPORT") == 0)
                                        {
                                            AddDocumentDescriptionItemRows(htmlTable, rd.BookName + "/" + rd.Sequence);
                                        }
                                        AddBlobRows(htmlTable, dsBlobItems, rd.ItemKey);
                                    }
                                    else
                                    if (m_bJoinNowOpen && string.Compare(diItem.ItemType, "FOLDER", true) == 0)
                                    {
                                        // In JoinNow open mode, a document in a folder that has no
                                        // files gets a row with the no-suitable-files message.
                                        HtmlTableRow htmlTableRow = new HtmlTableRow();
                                        HtmlTableCell htmlTableCell = new HtmlTableCell();
                                        label.Text = m_App.LoadString("JOINNOWNOSUITABLEFILESFORFOLDER");
                                        htmlTableCell.Controls.Add(label);
                                        htmlTableRow.Cells.Add(htmlTableCell);
                                        htmlTable.Rows.Add(htmlTableRow);
                                    }
                                }
                            }
                        }

                        // iMaxRelDocs is -1 when there is no list, and the list count otherwise; a
                        // count equal to the configured maximum is treated as a possibly cut-off
                        // list.
                        int iMaxRelDocs = -1;
                        if (list != null) { iMaxRelDocs = list.Count; }

                        if (!(m_bJoinNowOpen))
                        {
                            if (iMaxRelDocs <= 0 ||
                                    iMaxRelDocs == diItem.Application.Config.MaxRelatedDocumentItems)
                            {
                                string sError = string.Empty;
                                if (iMaxRelDocs > 0)
                                {
                                    // The not-all-documents message shows only when the lookup set
                                    // MaxRelatedDocumentItems in DisplayContext. For example, with
                                    // a maximum of 100 and 100 documents, %1 becomes 100.
                                    if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(diItem.DisplayContext["MaxRelatedDocumentItems"]))
                                    {
                                        sError = diItem.Application.LoadString("FILEOPEN_NOTALLDOCUMENTS").Replace("%1", iMaxRelDocs.ToString());
                                    }
                                }
                                else
                                {
                                    // With a filter, an empty result reads as no documents or no
                                    // files; without one, it reads as no documents for the copy
                                    // action and no access otherwise.
                                    if (!string.IsNullOrEmpty(FilterText))
                                    {
                                        sError = (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0)
                                            ? diItem.Application.LoadString("SHOWFILE_NODOCUMENTS")
                                            : diItem.Application.LoadString("SHOWFILE_NOFILES");
                                    }
                                    else
                                    {
                                        sError = (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0)
                                            ? diItem.Application.LoadString("SHOWFILE_NODOCUMENTS")
                                            : diItem.Application.LoadString("SHOWFILE_NOACCESS");
                                    }
                                }
                                if (sError.Length > 0)
                                {
                                    HtmlTableRow htmlTableRow = new HtmlTableRow();
                                    HtmlTableCell htmlTableCell = new HtmlTableCell();
                                    htmlTableCell.ColSpan = 2;
                                    htmlTableCell.InnerText = sError;
                                    //only with error set the access denied attributes 
                                    if (iMaxRelDocs <= 0)
                                    {
                                        htmlTableCell.Attributes["class"] = "accessdeniedmessage";
                                    }
                                    htmlTableRow.Cells.Add(htmlTableCell);
                                    htmlTable.Rows.Add(htmlTableRow);
                                }
                            }
                        }
                    }

                    //set when we are showing files from joinnow, do not show the buttons "attached files" below <hr \>, 
                    if (m_bJoinNowOpen)
                    {
                        // With exactly one file, the panel gets a little top padding and a delayed
                        // SetSelectedFiles call, registered once per page.
                        if (m_iFiles == 1)
                        {
                            pnlData.Style[HtmlTextWriterStyle.PaddingTop] = "5px"; // Iets terug ruimte laten t.o.v. Joinnow titel 
                            if (!Page.ClientScript.IsClientScriptBlockRegistered("SetFileSelection"))
                            {
                                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "SetFileSelection", "setTimeout(function() { SetSelectedFiles(); }, 300);", true);
                            }
                        }
                        else if (m_iFiles == 0)
                        {
                            // With no files, the message depends on whether the item is a folder
                            // and on the JoinNow app type. The text is encoded and added to the
                            // panel, not to the table.
                            string sError = string.Empty;

                            // bij toevoegen van bestand aan een map, kan map leeg zijn. 
                            if (diItem != null && diItem is IGaltaNiaFolder)
                            {
                                sError = m_App.LoadString("JOINNOWNOLINKEDDOCUMENTS");
                            }
                            else if (m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.BestandIn ||
                                m_App.User.CurrentJoinNowAppType == JoinNow.Entities.JoinNowAppType.DocumentIn)
                            {
                                sError = m_App.LoadString("JOINNOWNOSUITABLEFILES_ATTACH");
                            }
                            else
                            {
                                sError = m_App.LoadString("JOINNOWNOSUITABLEFILES_OPEN");
                            }
                            label.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(sError);
                            pnlData.Controls.Add(label);
                        }
                    }

                    // A row count below 2 means the table holds at most the email-size info row
                    // added earlier. In that case download and copy get an explicit nothing-to-do
                    // message.
                    if (m_iFiles == 0 &&
                        htmlTable.Rows.Count < 2 &&
                        (string.Compare(m_sAction, "DOWNLOAD", true) == 0 || string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0))
                    {
                        label.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode((string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0) ? m_App.LoadString("NODOCUMENTSTOCOPY") : m_App.LoadString("NOFILESTODOWNLOAD"));
                        pnlData.Controls.Add(label);
                    }

                    // UpdateFileSelectionFromJoinNow is registered on every path that reaches this
                    // point, not only in JoinNow mode, and runs 300 ms after load.
                    if (!Page.ClientScript.IsClientScriptBlockRegistered("UpdateFileSelection"))
                    {
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "UpdateFileSelection", "setTimeout(function() { UpdateFileSelectionFromJoinNow(); }, 300);", true);
                    }
                    if (m_bShowCheckbox && !m_bJoinNowOpen)
                    {
                        // The OK button goes into tblFiles, not the generated table, and is left
                        // out in JoinNow open mode.
                        AddButtonRow(tblFiles);
                    }
                    pnlData.Controls.Add(htmlTable);
                }
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.WriteLine(Ex);
            }
            // This add also runs after a caught exception or an empty item key, so the generated
            // table, possibly empty, still ends up in pnlData.
            pnlData.Controls.Add(htmlTable);
        }

        /// <summary>
        /// True only for an Action of download in any case, an AT of exactly DOCUMENT and a
        /// non-empty RT. sRelType holds the RT value even when the result is false.
        /// </summary>
        private bool IsDocumentsTabDownload(out string sRelType)
        {
            sRelType = string.Empty;
            try
            {
                string sAction = Request.QueryString["Action"];
                string sAccessType = Request.QueryString["AT"];
                sRelType = Request.QueryString["RT"];
                if (string.Compare(sAction, "download", true) == 0 && sAccessType == "DOCUMENT" && !string.IsNullOrEmpty(sRelType))
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// In JoinNow Office mode the files come from clsDirectApp for the document key, and the
        /// table only gets a top margin. In every other mode the document's own GetBlobItems is
        /// used with the order IT_SEQUENCE DESC.
        /// </summary>
        private DataSet GetBlobItemsDataset(HtmlTable table, IGaltaNiaDocument did, bool bOpenSingleFile)
        {
            DataSet dsBlobItems;
            #region changes to get files from joinnow.
            if (m_App.User.CurrentJoinNowModeIsOpenInOffice)
            {
                table.Style["margin-top"] = "15px;";
                dsBlobItems = new DataSet();
                clsDirectApp clsApp = new clsDirectApp(m_App.User.UserName, HttpContext.Current);
                if (clsApp != null)
                {
                    dsBlobItems = clsApp.GetBlobItemsDataSet(did.ItemKey, string.Empty);
                    if (bOpenSingleFile)
                    {
                        // Tables[0] is read without checking the table count, so this path expects
                        // the dataset to hold at least one table. A lone file is then opened at
                        // once through OpenSingleFile.
                        if (dsBlobItems.Tables != null && dsBlobItems.Tables[0].Rows != null && dsBlobItems.Tables[0].Rows.Count == 1)
                        {
                            // The key is JS-encoded and quoted before it is written into the
                            // script.
                            ScriptManager.RegisterClientScriptBlock(this.Page, GetType(), "JoinNowSelectFile", "OpenSingleFile(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dsBlobItems.Tables[0].Rows[0]["ITEM_KEY"])) + ");", true);
                        }
                    }
                }

            }
            else
            {
                dsBlobItems = did.GetBlobItems(string.Empty, true, "IT_SEQUENCE DESC", false);
            }

            #endregion
            return dsBlobItems;
        }

        /// <summary>
        /// Adds an info row with an icon and an empty span, both of class MaxEmailSizeMessage, in a
        /// cell with ID tdMaxEmailSizeMsg; no text is set here. As the table's first row, it is
        /// counted by the Rows.Count &lt; 2 test in LoadFileData.
        /// </summary>
        private void AddMaxEmailSizeMessageRow(HtmlTable table)
        {
            try
            {
                HtmlTableRow htmlTableRow = new HtmlTableRow();
                HtmlTableCell htmlTableCell = new HtmlTableCell();
                HtmlImage infoImage = new HtmlImage();
                infoImage.Src = "images/notificon_info.png";
                infoImage.Attributes.Add("class", "MaxEmailSizeMessage");
                HtmlGenericControl spanMaxEmailSizeWarning = new HtmlGenericControl("span");
                spanMaxEmailSizeWarning.Attributes.Add("class", "MaxEmailSizeMessage");
                htmlTableCell.Attributes.Add("nowrap", "nowrap");
                htmlTableCell.Controls.Add(infoImage);
                htmlTableCell.Controls.Add(spanMaxEmailSizeWarning);
                htmlTableCell.Attributes.Add("class", "LabelStyle MaxEmailSizeMessage");
                SetDescriptionCellWidth(table, htmlTableCell);
                htmlTableCell.ID = "tdMaxEmailSizeMsg";
                htmlTableRow.Cells.Add(htmlTableCell);
                table.Rows.Add(htmlTableRow);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// This row only displays extra information about to the blobs from the document.
        /// </summary>
        private void AddDocumentDescriptionItemRows(HtmlTable table, string sDescription)
        {
            HtmlTableRow htmlTableRow = new HtmlTableRow();
            HtmlTableCell htmlTableCell = new HtmlTableCell();
            #region clean up changes for joinnow.

            try
            {
                // The description is written as markup, not as encoded text.
                htmlTableCell.InnerHtml = sDescription;
                SetDescriptionCellWidth(table, htmlTableCell);
                htmlTableRow.Cells.Add(htmlTableCell);
                htmlTableRow.Attributes.Add("class", "ShowFileDocumentItem");
                table.Rows.Add(htmlTableRow);
            }
            catch (Exception Ex)
            {
                System.Diagnostics.Trace.WriteLine(Ex);
            }
            #endregion
        }

        /// <summary>
        /// Example: a table width of 956 gives a cell width of 941. A 100% table gives 0 - 15,
        /// which fails the &gt; 15 test, so no width is set.
        /// </summary>
        private void SetDescriptionCellWidth(HtmlTable table, HtmlTableCell cellHeader)
        {
            int iWidth = TableFixedWidth(table);
            iWidth -= 15; // compensate for borders 
            if (iWidth > 15)
            {
                cellHeader.Width = iWidth.ToString();
            }
        }

        /// <summary>
        /// IE keeps one column and takes 15 pixels off. Other browsers span both columns at the
        /// full width, so 956 stays 956 with ColSpan 2. Widths of 30 or less are not set.
        /// </summary>
        private void SetDetailsCellWidth(HtmlTable table, HtmlTableCell htc)
        {
            int iWidth = TableFixedWidth(table);
            if (Common.BrowserTypeStartsWith("IE"))
            {
                iWidth -= 15; // compensate for borders
            }
            else
            {
                htc.ColSpan = 2;
            }
            if (iWidth > 30)
            {
                htc.Width = iWidth.ToString();
            }
        }

        /// <summary>
        /// Returns the table width as an int only when it is a bare number. An empty, percentage or
        /// unparsable width gives 0; an unparsable one is traced first.
        /// </summary>
        private int TableFixedWidth(HtmlTable table)
        {
            try
            {
                if (table.Width.Length > 0 && table.Width.IndexOf('%') < 0)
                {
                    return int.Parse(table.Width);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return 0;
        }

        /// <summary>
        /// Adds two rows per related document. The header row holds an optional copy checkbox, an
        /// arrow link BTN_key and a description link lbHeaderExp_key, and the hidden detail row
        /// TR_key has a cell TD_key spanning both columns. Both links call
        /// ToggleShowFileItemMetaData with their ID prefix. Any exception is swallowed; the rows
        /// are added last, so a failure adds neither.
        /// </summary>
        private void AddDocumentItemRows(HtmlTable table, GaltaNiaDocument.RelatedDocument rd)
        {
            HtmlTableRow htmlTableRow = new HtmlTableRow();
            HtmlTableCell htmlTableCell = new HtmlTableCell();
            HtmlTableCell cellHeader = new HtmlTableCell();
            try
            {
                Image img = new Image();
                LinkButton lb = new LinkButton();
                LinkButton lbHeaderExp = new LinkButton();
                HtmlTableRow htmlTableRowDetails = new HtmlTableRow();
                htmlTableRowDetails = new HtmlTableRow();
                htmlTableRowDetails.ID = "TR_" + rd.ItemKey;
                HtmlTableCell cell = new HtmlTableCell();
                cell.ID = "TD_" + rd.ItemKey;
                cell.ColSpan = 2;

                htmlTableRowDetails.Cells.Add(cell);
                htmlTableRowDetails.Style[HtmlTextWriterStyle.Display] = "none";//collapsed=false
                if (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0)
                {
                    HtmlInputCheckBox hic = AddDocumentCheckbox(rd.ItemKey);
                    cellHeader.Controls.Add(hic);
                }
                img.ImageUrl = "~/images/HandlerUI/collapsed@2x.png";
                lbHeaderExp.ID = "lbHeaderExp_" + rd.ItemKey; //ID cannot start with number 
                lb.ID = "BTN_" + rd.ItemKey;
                img.ID = "IMG_" + rd.ItemKey;
                img.CssClass = "imgexpandcollapseheader";
                lb.Controls.Add(img);
                lb.Style[HtmlTextWriterStyle.MarginRight] = "2px"; //create space between arrow and subject label.
                lb.OnClientClick = "return ToggleShowFileItemMetaData(this, 'BTN_')";

                cellHeader.Controls.Add(lb);
                lbHeaderExp.Attributes.Add("class", "ShowFileHeaderText");
                lbHeaderExp.Attributes.Add("style", "max-width:inherit;");
                lbHeaderExp.Text = GetDocumentDescription(rd);
                // The tooltip turns the non-breaking pair back into one space and decodes
                // entities, so BOOK/12&nbsp;&nbsp;A &amp; B becomes BOOK/12 A & B.
                lbHeaderExp.ToolTip = HttpUtility.HtmlDecode(lbHeaderExp.Text.Replace("&nbsp;&nbsp;", " "));
                lbHeaderExp.OnClientClick = "return ToggleShowFileItemMetaData(this, 'lbHeaderExp_')";
                htmlTableCell.Controls.Add(lbHeaderExp);
                SetDescriptionCellWidth(table, htmlTableCell);
                htmlTableRow.Cells.Add(cellHeader);
                htmlTableRow.Cells.Add(htmlTableCell);
                htmlTableRow.Attributes.Add("class", "ShowFileDocumentItem");
                table.Rows.Add(htmlTableRow);
                table.Rows.Add(htmlTableRowDetails);
            }
            catch { }
        }

        /// <summary>
        /// Returns book/sequence, then two non-breaking spaces, then the encoded SUBJECT1 field.
        /// Any exception gives an empty string.
        /// </summary>
        private string GetDocumentDescription(GaltaNiaDocument.RelatedDocument rd)
        {
            string sData = string.Empty;
            try
            {
                // The subject is HTML-encoded but the book name and sequence are not; the "&nbsp;"
                // pair is markup on purpose.
                sData = rd.BookName + "/" + rd.Sequence + "&nbsp;&nbsp;" + 
                    Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(
                        m_App.Item.QueryField("SUBJECT1", rd.ItemKey)));
            }
            catch { }
            return sData;
        }

        /// <summary>
        /// Builds a right-aligned table with one button, btnOK. Its resource text is Confirm for
        /// ANONYMIZE; for SENDDIGITAL it is Next when AddCnt exceeds 1 and Send otherwise; every
        /// other action gets Ok. A click calls SetSelectedFiles, with true only in DecisionMaking
        /// layout.
        /// </summary>
        private HtmlTable GetButtonTable()
        {
            HtmlTable ht = new HtmlTable();
            try
            {
                HtmlTableRow htmlTableRow;
                HtmlTableCell htmlTableCell;
                HtmlInputButton htmlInputButton;
                htmlTableRow = new HtmlTableRow();
                htmlTableCell = new HtmlTableCell();
                htmlTableCell.Align = "Right";
                htmlTableCell.Attributes.Add("class", "pendingitempopupfooter");
                htmlInputButton = new HtmlInputButton();
                //btnOK
                htmlInputButton.ID = "btnOK";
                string sText = (string.Compare(m_sAction, "ANONYMIZE", true) == 0) ? "Confirm_Button_Text" : "Ok_Button_Text";
                if (string.Compare(m_sAction, "SENDDIGITAL", true) == 0)
                {
                    sText = (Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["AddCnt"]) > 1) ? "Next_Button_Text" : "Send_Button_Text";
                }
                htmlInputButton.Value = (string)this.GetGlobalResourceObject("SydaFen", sText);
                string isObjectRelation = (Layout == ShowFileLayout.DecisionMaking) ? "true" : "false";
                htmlInputButton.Attributes.Add("onclick", "SetSelectedFiles(" + isObjectRelation + ")");

                htmlInputButton.Attributes.Add("class", "subtitlegreen");
                htmlTableCell.Controls.Add(htmlInputButton);
                htmlTableRow.Cells.Add(htmlTableCell);
                ht.Controls.Add(htmlTableRow);
                ht.Width = "100%";
                ht.Align = "Right";
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return ht;
        }

        /// <summary>
        /// Checkbox mode and JoinNow Office mode get one row per file; otherwise all files of the
        /// document go into one thumbnail viewer row.
        /// </summary>
        private void AddBlobRows(HtmlTable table, DataSet dsBlobItems, string sDocumentKey)
        {
            if (m_bShowCheckbox || m_App.User.CurrentJoinNowModeIsOpenInOffice)
            {
                //use master/detail schema 
                AddBlobRows(sDocumentKey, table, dsBlobItems);
            }
            else
            {
                //use the thumb nail viewer 
                AddBlobRowsUsingThumbnailViewer(table, dsBlobItems, sDocumentKey);
            }
        }
        #region In incode

        /// <summary>
        /// Builds one row per dataset row and skips any whose blob gives no file name. Sign
        /// selection can filter rows out further. In checkbox mode each row is wrapped in its own
        /// nested table, so a size warning cell can sit beside it.
        /// </summary>
        private void AddBlobRows(string sDocumentKey, HtmlTable table, DataSet dsBlobItems)
        {
            foreach (DataRow dsRow in dsBlobItems.Tables[0].Rows)
            {
                // A result that is not an IGaltaNiaBlob becomes null here, which leaves the file
                // name empty, so the row is skipped.
                IGaltaNiaBlob diBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dsRow["ITEM_KEY"]), m_App, "BLOB") as IGaltaNiaBlob;
                string sFileName = string.Empty;
                string sFileDesc = string.Empty;
                if (diBlob != null)
                {
                    diBlob.DisplayContext["NeededRight"] = EvdaBex.DornenoRights.Rights.dRread;
                    try
                    {
                        // Only the name part of the path is kept, so C:\docs\memo.pdf gives
                        // memo.pdf.
                        sFileName = Path.GetFileName(diBlob.FileName);
                        sFileDesc = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["TEXT1"]);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e);
                    }
                }

                if (sFileName.Length > 0)
                {
                    bool bAdd = true;
                    if (m_bShowSignSelection)
                    {
                        // With the signing service on, only blobs listed in the signing request
                        // are shown, under the request's name when it has one. SingleOrDefault
                        // expects at most one entry per item key and throws if two match.
                        if (m_App.Config.SigningServiceEnabled)
                        {
                            bAdd = false;
                            var signRequestFile = SigningRequest.Files
                                             .Where(f => f.ItemKey == diBlob.ItemKey)
                                             .SingleOrDefault();
                            if (signRequestFile != null)
                            {
                                bAdd = true;
                                if (!string.IsNullOrEmpty(signRequestFile.Name))
                                {
                                    sFileName = signRequestFile.Name;
                                    sFileDesc = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            // This takes the extension from the last dot, upper-cased, so
                            // "a.b.pdf" yields ".PDF". A name with no dot gives an empty
                            // extension.
                            string fileExtension = (sFileName.LastIndexOf(".") >= 0) ? Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(sFileName.ToUpper().Substring(sFileName.LastIndexOf("."))) : string.Empty;
                            bAdd = (Dorneno.EvdaBex.DornenoGlobal.GetSignExtensionList().IndexOf(fileExtension) >= 0);
                        }
                    }

                    if (bAdd)
                    {
                        bool bFileSizeLimit = false;
                        HtmlTableRow htmlTableRow = new HtmlTableRow();
                        HtmlTableCell htmlTableCell;
                        if (m_bShowCheckbox)
                        {
                            // Set again for each blob before AddCheckbox and AddFile read it, so a
                            // missing file does not disable the next one.
                            m_bFileExists = true;
                            // An empty action also passes this test, because IndexOf of an empty
                            // string returns 0.
                            if ("|DOWNLOAD|ANONYMIZE|COPYMAINCASEDOCUMENTS|SENDDIGITAL|".IndexOf(m_sAction, StringComparison.InvariantCultureIgnoreCase) > -1)
                            {
                                // Existence is checked only for these actions; for other actions
                                // each row starts from true.
                                m_bFileExists = diBlob.FileExists;
                            }
                            // Proposal PDFs are recognised by an ITEMTYPE_KEY2 of exactly
                            // PROPOSALPDF, case-sensitive; RelationExists then also checks the
                            // DOCUMENTTIFF relation for them.
                            var bIsProposalPDF = string.Compare(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["ITEMTYPE_KEY2"]), "PROPOSALPDF") == 0;

                            //if Maxfilestize > 0 controleren
                            if (MaxFileSize > 0 && m_bFileExists && diBlob.GetFileSize() > MaxFileSize)
                            {
                                bFileSizeLimit = true;
                                // This holds until the next blob sets the flag again.
                                m_bFileExists = false;
                            }

                            string sChkClass = string.Empty;
                            string sOnClickEvent = string.Empty;
                            // For the copy action, each file checkbox carries the class
                            // chk_DocumentData_ plus the document key, the same class as its
                            // document's checkbox, and reports clicks to
                            // SetDocumentSelectAllCheckOption.
                            if (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0)
                            {
                                sChkClass = "chk_DocumentData_" + sDocumentKey;
                                sOnClickEvent = "SetDocumentSelectAllCheckOption(this)";
                            }
                            HtmlTableCell htmlTableCellCheckbox
                                      = AddCheckbox(diBlob.ItemKey, sOnClickEvent, bIsProposalPDF, sChkClass);
                            htmlTableRow.Cells.Add(htmlTableCellCheckbox);
                            htmlTableCell = AddFile(sFileName, sFileDesc, diBlob.ItemKey, true, diBlob);

                        }
                        else
                        {
                            // Link mode: during sign selection, a workflow link instance that
                            // exists and handles after signing gets a link that validates and
                            // signs; in every other case the shared open-file script is used.
                            string sWFLinkInstanceKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["WFLinkInstanceKey"]);
                            string sHREF = string.Empty;
                            if (m_bShowSignSelection && sWFLinkInstanceKey.Length > 0)
                            {
                                IGaltaNiaWFLinkInstance diWFLinkInstance = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sWFLinkInstanceKey, m_App, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                                if (diWFLinkInstance.Exists && diWFLinkInstance.HandleAfterSigning)
                                {
                                    sHREF = "javascript:ValidateWFLinkInstanceAndSign(" +
                                        Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sWFLinkInstanceKey) + "," +
                                        Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(diBlob.ItemKey) + ", 1);";
                                }
                            }
                            if (sHREF.Length == 0)
                            {
                                sHREF = CommonShared.GetOpenFileRefForBlobWithJS(diBlob, string.Empty, m_bShowSignSelection, false);
                                // Scripts that open another window, show an alert or scan in the
                                // background get CloseWindow(); appended; for example
                                // javascript:OpenNewWindow(x); gains CloseWindow(); at the end.
                                if (sHREF.IndexOf("OpenNewWindow") >= 0 || sHREF.IndexOf("OpenFileWindow") >= 0 || sHREF.StartsWith("javascript:alert(") || sHREF.IndexOf("ScanToPdfFileInBackground") >= 0)
                                    sHREF += "CloseWindow();";
                            }
                            #region changes for joinnow
                            if (m_App.User.CurrentJoinNowModeIsOpenInOffice)
                            {
                                // Office mode replaces any link with SaveFileKey for the row's key
                                // and marks the clicked row through SetSelectedRow.
                                sHREF = "javascript:SaveFileKey(this," + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dsRow["ITEM_KEY"])) + ");";
                                htmlTableRow.Attributes.Add("onclick", "SetSelectedRow(this);");
                            }
                            #endregion
                            htmlTableCell = AddRef(sFileName, sHREF, sFileDesc, table);
                        }
                        htmlTableRow.Cells.Add(htmlTableCell);
                        htmlTableRow.Attributes.Add("class", "ShowFileBlobItem");


                        if (m_bShowCheckbox)
                        {
                            HtmlTable fileInfoTable = new HtmlTable();
                            // The warning cell follows the file cell in the same row.
                            if (bFileSizeLimit) htmlTableRow.Cells.Add(FileSizeWarningCell());
                            fileInfoTable.Rows.Add(htmlTableRow); // htmltabelrow containing filename and info
                            HtmlTableRow hRow = new HtmlTableRow();
                            HtmlTableCell hCell = new HtmlTableCell();
                            // The nested table sits in a single details cell sized by
                            // SetDetailsCellWidth.
                            SetDetailsCellWidth(table, hCell);
                            hCell.Align = "left";
                            hCell.Controls.Add(fileInfoTable);
                            hRow.Controls.Add(hCell);
                            table.Rows.Add(hRow);
                        }
                        else
                        {
                            table.Rows.Add(htmlTableRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a no-wrap cell of class ShowFileWarning holding the warning icon and
        /// MaxFileSizeMessage.
        /// </summary>
        private HtmlTableCell FileSizeWarningCell()
        {
            HtmlTableCell cell = new HtmlTableCell
            {
                Align = "left",
                NoWrap = true,
                Attributes = { ["class"] = "ShowFileWarning" }
            };

            HtmlImage warningImage = new HtmlImage();
            warningImage.Src = "images/warning.png";
            cell.Controls.Add(warningImage);

            Label warningText = new Label();
            warningText.Text = MaxFileSizeMessage;
            cell.Controls.Add(warningText);

            return cell;
        }

        /// <summary>
        /// Loads the signing request on first use and caches it. A null result is not cached, so
        /// the next read tries to load it again.
        /// </summary>
        private SigningRequest SigningRequest
        {
            get
            {
                if (m_SigningRequest == null)
                {
                    m_SigningRequest = Signing.LoadRequest(m_App);
                }
                return m_SigningRequest;
            }
        }


        /// <summary>
        /// Voof het toevoegen van een nieuwe rij: Bestandsnaam die in het form ingevuld wordt
        /// overloaded method.
        /// </summary>
        private HtmlTableCell AddFile(string sFileName, string sFileDesc, string sItemKey)
        {
            return AddFile(sFileName, sFileDesc, sItemKey, true);
        }

        private HtmlTableCell AddFile(string sFileName, string sFileDesc, string sItemKey, bool bShowImage)
        {
            // The icon code reads diBlob, so callers without a blob pass bShowImage false, as
            // AddFormItemDataRow does.
            return AddFile(sFileName, sFileDesc, sItemKey, bShowImage, null);
        }

        /// <summary>
        /// Builds the file cell from an optional type icon, a hidden text input, a label with name
        /// and description, and a size label when a blob is given. The input holds the editable
        /// name and is only shown during signing-service sign selection. When m_bFileExists is
        /// false the input is disabled and the cell is dimmed.
        /// </summary>
        private HtmlTableCell AddFile(string sFileName, string sFileDesc, string sItemKey, bool bShowImage, IGaltaNiaBlob diBlob)
        {
            HtmlTableCell htmlTableCell = new HtmlTableCell();
            HtmlImage htmlImageFile = new HtmlImage();
            Label lblFile = new Label();
            lblFile.ID = "lbl_" + sItemKey;
            lblFile.Style.Add(HtmlTextWriterStyle.FontSize, "14px");
            HtmlInputText htmlInputText = new HtmlInputText();
            htmlInputText.MaxLength = 100;
            htmlInputText.Size = (m_bJoinNowOpen) ? 50 : 60;
            htmlInputText.ID = "txt_" + sItemKey;
            htmlInputText.Attributes.Add("class", "editformfield" + ((m_bJoinNowOpen) ? " selectFile" : string.Empty));
            // Enter is swallowed, so typing in the name field cannot submit the form.
            htmlInputText.Attributes.Add("onkeypress", "return (event.keyCode!=13);");

            htmlInputText.Attributes.Add("onkeydown", "javascript:OnTextboxClick(this)");
            htmlInputText.Attributes.Add("onblur", "javascript:SetSelectAllCheckOption();");
            if (!m_bFileExists)
            {
                htmlInputText.Attributes.Add("disabled", "disabled");
                htmlTableCell.Style["opacity"] = "0.5";
            }
            try
            {
                if (bShowImage)
                {
                    htmlImageFile.Border = 0;

                    if (m_bShowSignSelection && m_App.Config.SigningServiceEnabled)
                    {
                        // Icon choice: signing-service mode uses the original file's extension.
                        // Otherwise the anonymized icon comes first, then the signed icon, then
                        // the PDF or native extension icon, in that order.
                        htmlImageFile.Src = Common.GetIconUrl(Path.GetExtension(diBlob.OriginalFilePath));
                    }
                    else {
                        if (diBlob.HasAnonymizedPDF)
                        {
                            htmlImageFile.Src = "~/images/scantree/anonymized.gif";
                        }
                        else if (diBlob.IsSignedPDF)
                        {
                            htmlImageFile.Src = "~/images/scantree/signed.gif";
                        }
                        else
                        {
                            htmlImageFile.Src = Common.GetIconUrl((diBlob.HasPDF) ? ".PDF" : diBlob.Extension);
                        }
                    }

                    if (m_bJoinNowOpen)
                    {
                        htmlImageFile.Attributes.Add("class", "selectFile");
                    }
                    htmlTableCell.Controls.Add(htmlImageFile);
                }
                sFileName = Dorneno.EvdaBex.DornenoGlobal.StripIlligalDirChars(sFileName);
                lblFile.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode("   " + sFileName);

                //during open file decisionmaking and workflows the title needs to be the same as the filename.
                string titleText = sFileName;
                if (sFileDesc.Length > 0)
                {
                    sFileDesc = Dorneno.EvdaBex.DornenoGlobal.StripIlligalDirChars(sFileDesc);
                    lblFile.Text += Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(" - " + sFileDesc);
                    titleText += " - " + sFileDesc;
                }
                // The input takes the label's encoded text with the three leading spaces trimmed.
                htmlInputText.Value = lblFile.Text.Trim();
                htmlTableCell.Controls.Add(htmlInputText);
                // Signing-service mode empties the label and shows only the bare name in the
                // visible input.
                if (m_bShowSignSelection && m_App.Config.SigningServiceEnabled)
                {
                    lblFile.Text = string.Empty;
                    htmlInputText.Value = sFileName.Trim();
                    titleText = sFileName.Trim();
                }
                else
                {
                    htmlInputText.Style.Add("display", "none");//alleen zichtbaar indien invult outlook
                }
                //fileinfo=[extension]pipe [filename as written? encoded]
                string sExt = (diBlob != null) ? (diBlob.HasPDF ? ".pdf" : diBlob.Extension) : string.Empty;
                // fileinfo is extension|encoded name, using .pdf when a PDF exists, so memo.docx
                // with a PDF gives .pdf|memo.docx; without a blob it holds only the encoded name.
                string sfileInfo = (diBlob != null) ? sExt + "|" + Server.HtmlEncode(sFileName) : Server.HtmlEncode(sFileName);

                htmlInputText.Attributes.Add("fileinfo", sfileInfo);
                lblFile.Attributes.Add("fileinfo", sfileInfo);
                lblFile.Attributes.Add("title", titleText);
                // The label gets no click-to-edit handler for PRINT, for DecisionMaking layout or
                // in signing-service sign mode. OnLabelClick receives the label's client ID, the
                // name split into stem and extension (for example memo and .docx) and the
                // description.
                if (string.Compare(m_sAction, "PRINT", true) != 0 &&
                        Layout != ShowFileLayout.DecisionMaking)
                {
                    if (!m_bShowSignSelection || !m_App.Config.SigningServiceEnabled)
                    {
                        lblFile.Attributes.Add("onclick",
                        "javascript:OnLabelClick(" +
                            Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(lblFile.ClientID) + "," +
                            Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Path.GetFileNameWithoutExtension(sFileName)) + "," +
                            Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Path.GetExtension(sFileName)) + "," +
                            Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(sFileDesc) + ")");
                    }
                }
                htmlTableCell.Controls.Add(lblFile);

                if (diBlob != null)
                {
                    long lFileSize = -1;
                    // Size source: scans present on disk use FileName, sign selection uses
                    // OriginalFilePath, and every other case uses GetFileSize. The raw number goes
                    // in FileLength, and the formatted size is shown in brackets.
                    if (diBlob.IsScan && DornenoFSO.FileExists(diBlob.FileName))
                    {
                        lFileSize = DornenoFSO.FileLength(diBlob.FileName);
                    }
                    else if (m_bShowSignSelection)
                    {
                        lFileSize = DornenoFSO.FileLength(diBlob.OriginalFilePath);
                    }
                    else
                    {
                        lFileSize = diBlob.GetFileSize();
                    }

                    Label lblFileLen = new Label();
                    lblFileLen.ID = "lblFileLen_" + sItemKey;
                    lblFileLen.Style.Add(HtmlTextWriterStyle.FontSize, "14px");
                    lblFileLen.Attributes.Add("FileLength", lFileSize.ToString());
                    lblFileLen.Text = Dorneno.EvdaBex.DornenoGlobal.HtmlEncode(" (" + CommonWeb.FormattedFileSize(lFileSize) + ")");
                    htmlTableCell.Controls.Add(lblFileLen);
                }
                htmlTableCell.Align = "Left";
                htmlTableCell.Style.Add(HtmlTextWriterStyle.PaddingLeft, "5px");
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return htmlTableCell;
        }

        /// <summary>
        /// Wraps the button table in a single-cell row of the given table.
        /// </summary>
        private void AddButtonRow(HtmlTable table)
        {
            HtmlTableRow htmlTableRowButton = new HtmlTableRow();
            HtmlTableCell htmlTableCellButton = new HtmlTableCell();
            htmlTableCellButton.Controls.Add(GetButtonTable());
            htmlTableRowButton.Cells.Add(htmlTableCellButton);
            table.Rows.Add(htmlTableRowButton);
        }

        private HtmlTableCell AddCheckbox(string sItemKey, string sOnClientClickEventHandler, bool bProposalPDF, string sClass)
        {
            // Passes an empty ID, so the item key becomes the ID suffix.
            return AddCheckbox(sItemKey, string.Empty, sOnClientClickEventHandler, bProposalPDF, sClass);
        }

        /// <summary>
        /// Builds one checkbox cell whose value is |key|. The ticked state is decided in steps,
        /// each overriding the earlier ones: JoinNow default, signing request, first-load
        /// SendDigital, missing or oversized file, then the posted selection.
        /// </summary>
        private HtmlTableCell AddCheckbox(string sItemKey, string sId, string sOnClientClickEventHandler, bool bProposalPDF = false, string sClass = "")
        {
            HtmlTableCell htmlTableCellCheckbox = new HtmlTableCell();
            HtmlInputCheckBox hClientSideCkBox = new HtmlInputCheckBox();
            try
            {
                // An empty sId falls back to the key, giving chk_togglefileselection for the
                // select-all box; AddFormItemDataRow passes ItemData and so gets chk_ItemData.
                if (sId.Length == 0)
                {
                    sId = sItemKey;
                }
                hClientSideCkBox.ID = "chk_" + sId;
                //SetSelectOption is eigenlijk niet nodig als je SetSelectedFiles server side doet. Ik laat het hier voor de zekerheid in staan.
                if (sOnClientClickEventHandler.Length > 0)
                {
                    hClientSideCkBox.Attributes.Add("onclick", sOnClientClickEventHandler);
                }
                else
                {
                    hClientSideCkBox.Attributes.Add("onclick", "SetSelectOption(this)");
                }
                // In DecisionMaking layout, a file already related to the dmd document is disabled
                // and loses its click handler, so it cannot be picked again.
                if (Layout == ShowFileLayout.DecisionMaking && RelationExists(sItemKey, bProposalPDF))
                {
                    hClientSideCkBox.Attributes.Add("disabled", "disabled");
                    hClientSideCkBox.Attributes.Add("onclick", string.Empty);

                }
                hClientSideCkBox.Value = "|" + sItemKey + "|";
                if (m_bJoinNowOpen)
                {
                    // JoinNow ticks the box by default only when the larger of the running and
                    // total counts is 1 or less. Two documents with one file each give a total of
                    // 2, so nothing is pre-ticked.
                    hClientSideCkBox.Checked = (Math.Max(m_iFiles, m_iTotalFiles) > 1) ? false : true;
                }
                else
                {
                    hClientSideCkBox.Checked = false;
                }
                if (m_bShowSignSelection && m_App.Config.SigningServiceEnabled)
                {
                    hClientSideCkBox.Checked = SigningRequest.Files
                        .Where(x => x.ItemKey == sItemKey && x.Selected)
                        .Any();
                }

                // On the first load of SendDigital every box starts ticked and its key is appended
                // to the hidden field, which Page_Load emptied before. Two files give, for
                // example, |A|B.
                if (!IsPostBack)
                {
                    if (string.Compare(m_sAction, "SendDigital", true) == 0)
                    {
                        hClientSideCkBox.Checked = true;
                        if (sItemKey != TOGGLEID)
                        {
                            hdnSelectedFileKeys.Value += "|" + sItemKey;
                        }
                    }
                }
                // m_bFileExists is a field rather than a local, so this reflects the last blob
                // checked in AddBlobRows. Each blob there sets it again, so a missing or too
                // large file affects only its own row.
                if (!m_bFileExists)
                {
                    hClientSideCkBox.Checked = false;
                    hClientSideCkBox.Attributes.Add("disabled", "disabled");
                }

                // On postback, ticks come from the hidden field by substring search, and only
                // while that field is visible, that is, in checkbox mode as Page_Load saw it.
                if (IsPostBack)
                {
                    if (hdnSelectedFileKeys.Visible)
                    {
                        hClientSideCkBox.Checked = hdnSelectedFileKeys.Value.IndexOf(sItemKey) >= 0;
                    }
                }
                if (!string.IsNullOrEmpty(sClass))
                {
                    hClientSideCkBox.Attributes.Add("class", sClass);
                }
                htmlTableCellCheckbox.Controls.Add(hClientSideCkBox);
                htmlTableCellCheckbox.Width = "20px";
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return htmlTableCellCheckbox;
        }

        /// <summary>
        /// True when the dmd document already has this blob as DECISIONATTACHMENT, or, for proposal
        /// PDFs, as DOCUMENTTIFF. Returns false when either key is empty or the lookup throws.
        /// </summary>
        private bool RelationExists(string sFileKey, bool bProposalPDF)
        {
            bool b = false;
            try
            {
                if (!string.IsNullOrEmpty(sFileKey) && !string.IsNullOrEmpty(m_sDMD_ItemKey))
                {
                    b = m_App.Item.ItemRelExists(m_sDMD_ItemKey, sFileKey, "DOCUMENT", "BLOB", "DECISIONATTACHMENT");
                    if (!b && bProposalPDF) // Een voorstelformulier/PDF kan ook gekoppeld zijn als DocumentTIFF bij een beslisdocumentverzoek.
                    {
                        b = m_App.Item.ItemRelExists(m_sDMD_ItemKey, sFileKey, "DOCUMENT", "BLOB", "DOCUMENTTIFF");
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return b;
        }

        /// <summary>
        /// In checkbox mode, adds the select-all row, whose checkbox calls checkAll, and then a
        /// separator row with a horizontal rule. Nothing is added for ANONYMIZE when the
        /// configuration allows only one file per request.
        /// </summary>
        private void AddFileSelectionCheckBox(HtmlTable table, DornenoApp.App app)
        {
            if (m_bShowCheckbox)
            {
                if ((string.Compare(m_sAction, "ANONYMIZE", true) == 0 && app.Config.AnonymizerMaxRequestFiles == 1))
                {
                    return;
                }
                HtmlTableRow htmlTableRow = new HtmlTableRow();
                HtmlGenericControl spanDocuments = new HtmlGenericControl("span");
                // The label text for the copy action differs from the one for files.
                spanDocuments.InnerText = (string.Compare(m_sAction, "COPYMAINCASEDOCUMENTS", true) == 0) ? app.LoadString("SELECT_DESELECT_ALL") : app.LoadString("SELECT_DESELECT_ALL_FILES");
                spanDocuments.Style.Add("padding-left", "5px");
                spanDocuments.Style.Add("white-space", "nowrap");
                HtmlTableCell htmlTableCellCheckbox = new HtmlTableCell();

                htmlTableRow = new HtmlTableRow();
                htmlTableCellCheckbox = AddCheckbox(TOGGLEID, string.Empty, "checkAll(this)");

                htmlTableCellCheckbox.Width = "100%";
                htmlTableCellCheckbox.Attributes.Add("nowrap", "nowrap");
                htmlTableCellCheckbox.Controls.Add(spanDocuments);
                htmlTableCellCheckbox.Align = "left";
                htmlTableCellCheckbox.Attributes.Add("class", "LabelStyle");
                htmlTableCellCheckbox.Style.Add("padding-left", ((m_bJoinNowOpen) ? "1" : "5") + "px");
                htmlTableCellCheckbox.Style.Add("white-space", "nowrap");
                SetDescriptionCellWidth(table, htmlTableCellCheckbox);
                htmlTableRow.Cells.Add(htmlTableCellCheckbox);
                table.Rows.Add(htmlTableRow);

                htmlTableRow = new HtmlTableRow();
                htmlTableCellCheckbox = new HtmlTableCell();
                if (m_bJoinNowOpen)
                {
                    htmlTableCellCheckbox.Width = "100%";
                }
                htmlTableCellCheckbox.InnerHtml = "<hr style=\"width: inherit;\" />";
                htmlTableRow.Cells.Add(htmlTableCellCheckbox);
                table.Rows.Add(htmlTableRow);
            }
        }

        /// <summary>
        /// Voof het toevoegen van een nieuwe rij: Bestandsnaam die met javascript gevuld bij click.
        /// </summary>
        private HtmlTableCell AddRef(string sFileName, string sHref, string sFileDesc, HtmlTable table)
        {
            HtmlTableCell htmlTableCell = new HtmlTableCell();
            HtmlAnchor htmlAnchor = new HtmlAnchor();
            HtmlImage htmlImage = new HtmlImage();
            try
            {
                htmlImage.Border = 0;
                htmlImage.Src = Common.GetIconUrl(Path.GetExtension(sFileName));
                htmlImage.Width = 16;
                htmlImage.Height = 16;
                // A script link becomes an onclick block. For example,
                // javascript:OpenNewWindow('x');CloseWindow(); loses its prefix and its trailing
                // semicolons and becomes {OpenNewWindow('x');CloseWindow();return false;}; on
                // mobile WebKit the CloseWindow(); part is then removed.
                if (sHref.StartsWith("javascript:"))
                {
                    htmlAnchor.HRef = "#";
                    sHref = "{" + sHref.Substring("javascript:".Length).Trim(';') + ";return false;}";
                    if (DornenoApp.Config.IsMobileWebKit)
                    {
                        sHref = sHref.Replace("CloseWindow();", string.Empty);
                    }
                    htmlAnchor.Attributes["onclick"] = sHref;
                }
                else
                {
                    // Plain URLs open in the same frame.
                    htmlAnchor.Target = "_self";
                    htmlAnchor.HRef = sHref;
                }
                // The link text is the encoded name followed by the encoded description, as in the
                // checkbox label.
                htmlAnchor.InnerHtml = Server.HtmlEncode("   " + sFileName);
                if (sFileDesc.Length > 0)
                {
                    htmlAnchor.InnerHtml += Server.HtmlEncode(" - " + sFileDesc);
                }
                SetDetailsCellWidth(table, htmlTableCell);
                htmlTableCell.Controls.Add(htmlImage);
                htmlTableCell.Controls.Add(htmlAnchor);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return htmlTableCell;
        }

        #endregion

        /// <summary>
        /// Returns the trimmed session string, or empty when there is no session, no value or an
        /// exception.
        /// </summary>
        private string GetSessionValue(string sKey)
        {
            string sValue = string.Empty;
            try
            {
                if (HttpContext.Current.Session != null)
                {
                    if (Session[sKey] != null)
                    {
                        sValue = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Session[sKey]);
                    }
                }
            }
            catch { }
            return sValue;
        }

        /// <summary>
        /// Appends sValue unless it already occurs somewhere in the stored string. For example, |A|
        /// plus |B| gives |A||B|, and adding |A| again leaves it unchanged.
        /// </summary>
        private void AddValueToSession(string sKey, string sValue)
        {
            if (HttpContext.Current.Session != null)
            {
                if (Session[sKey] == null)
                {
                    Session.Add(sKey, string.Empty);
                }
                if (Session[sKey].ToString().IndexOf(sValue) < 0)
                {
                    Session[sKey] = GetSessionValue(sKey) + sValue;
                }
            }
        }

        /// <summary>
        /// Adds the print-folder data row in the same nested layout as a checkbox file row: a
        /// chk_ItemData checkbox with value |itemKey| and a file cell without an icon. Nothing is
        /// added when the text is empty.
        /// </summary>
        private void AddFormItemDataRow(HtmlTable table, string sText, string sItemKey)
        {
            #region clean up changes for joinnow.
            try
            {
                if (table != null && sText.Length > 0)
                {
                    HtmlTable fileInfoTable = null;
                    HtmlTableCell htmlTableCell = null;
                    HtmlTableRow htmlTableRow = null;
                    htmlTableRow = new HtmlTableRow();

                    htmlTableCell = AddCheckbox(sItemKey, "ItemData", string.Empty);
                    htmlTableRow.Cells.Add(htmlTableCell);

                    htmlTableCell = AddFile(sText, string.Empty, sItemKey, false);
                    htmlTableRow.Cells.Add(htmlTableCell);
                    htmlTableRow.Attributes.Add("class", "ShowFileBlobItem");


                    fileInfoTable = new HtmlTable();
                    fileInfoTable.Rows.Add(htmlTableRow); // htmltabelrow containing filename and info

                    HtmlTableRow hRow = new HtmlTableRow();
                    HtmlTableCell hCell = new HtmlTableCell();
                    SetDetailsCellWidth(table, hCell);
                    hCell.Align = "left";
                    hCell.Controls.Add(fileInfoTable);
                    hRow.Controls.Add(hCell);
                    table.Rows.Add(hRow);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            #endregion
        }


        /// <summary>
        /// used when documents are preveiwed
        /// </summary>
        private void AddBlobRowsUsingThumbnailViewer(HtmlTable table, DataSet dsBlobItems, string sDocumentKey)
        {
            // The first document reuses ucFiles; each later one gets a new viewer of the same
            // type, so every document shows in its own viewer.
            if (m_dtv == null)
            {
                m_dtv = ucFiles;
            }
            else
            {
                m_dtv = (DornenoThumbnailViewer)LoadControl(ucFiles.GetType(), new object[0]);
            }
            //use a unique id, so that the origional control is not used.
            //for displaying having different base-id's is not really a problem
            m_dtv.TotalBlobItems = m_iFiles;
            m_dtv.ShowInPopup = true;

            m_dtv.ShowInOpenFilePopup = true;
            m_dtv.ID = "1" + sDocumentKey;
            // The viewer gets the document with read rights requested, the sign-mode flag, the
            // workflow link key and the popup mode, cast from the UseModalPopup number.
            // TotalBlobItems got m_iFiles, which for related documents is the running count up to
            // and including this document.
            m_dtv.MainItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sDocumentKey, m_App);
            m_dtv.MainItem.DisplayContext["NeededRight"] = EvdaBex.DornenoRights.Rights.dRread;
            m_dtv.ShowInSignFilePopup = m_bShowSignSelection;
            m_dtv.WorkflowLinkInstanceKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["WFLinkInstanceKey"]);
            m_dtv.OpenFilePopupMode = (CommonShared.OpenFileMode)Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(Request.QueryString["UseModalPopup"]);

            m_dtv.Visible = true;

            HtmlTableRow htmlTableRow = new HtmlTableRow();
            HtmlTableCell htmlTableCell = new HtmlTableCell();
            htmlTableCell.ColSpan = 2;
            htmlTableCell.Controls.Add(m_dtv);
            htmlTableRow.Controls.Add(htmlTableCell);

            // The viewer sits in a two-column cell of its own row.
            table.Rows.Add(htmlTableRow);
        }

        /// <summary>
        /// Document-level checkbox for the copy action; its ID and class are chk_DocumentData_ plus
        /// the key, so it pairs with its files' checkboxes. Its ticked state follows AddCheckbox's
        /// steps without the SendDigital step. Its JoinNow default looks only at m_iFiles, which at
        /// this point counts the files of earlier documents only.
        /// </summary>
        private HtmlInputCheckBox AddDocumentCheckbox(string sItemKey, bool bProposalPDF = false)
        {
            HtmlInputCheckBox htmlInputCheckBox = new HtmlInputCheckBox();
            try
            {
                htmlInputCheckBox.ID = "chk_DocumentData_" + sItemKey;
                htmlInputCheckBox.Attributes.Add("onclick", "SetDocumentSelectAllCheckOption(this)");
                if (Layout == ShowFileLayout.DecisionMaking && RelationExists(sItemKey, bProposalPDF))
                {
                    htmlInputCheckBox.Attributes.Add("disabled", "disabled");
                    htmlInputCheckBox.Attributes.Add("onclick", string.Empty);

                }
                htmlInputCheckBox.Value = "|" + sItemKey + "|";
                if (m_bJoinNowOpen)
                {
                    htmlInputCheckBox.Checked = (m_iFiles > 1) ? false : true;
                }
                else
                {
                    htmlInputCheckBox.Checked = false;
                }
                if (m_bShowSignSelection && m_App.Config.SigningServiceEnabled)
                {
                    htmlInputCheckBox.Checked = SigningRequest.Files
                        .Where(x => x.ItemKey == sItemKey && x.Selected)
                        .Any();
                }

                // m_bFileExists here still holds the value left by the last blob row built before
                // this document.
                if (!m_bFileExists)
                {
                    htmlInputCheckBox.Checked = false;
                    htmlInputCheckBox.Attributes.Add("disabled", "disabled");
                }

                if (IsPostBack)
                {
                    if (hdnSelectedFileKeys.Visible)
                    {
                        htmlInputCheckBox.Checked = hdnSelectedFileKeys.Value.IndexOf(sItemKey) >= 0;
                    }
                }
                htmlInputCheckBox.Attributes.Add("width", "20px");
                htmlInputCheckBox.Attributes.Add("class", "chk_DocumentData_" + sItemKey);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return htmlInputCheckBox;
        }
        #endregion
    }
}
