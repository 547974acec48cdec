/*
 * Shows the files linked to a main item in a user control with two repeaters, a thumbnail gallery
 * and an icon list, whose rows carry client-side handlers to preview, open, sign, unlink or
 * reclassify a file. Page_Load loads the linked blob rows through GetBlobDataTable, sets the
 * titles and header, asks Common.AddThumbnailViewerModeButton for the view mode and binds both
 * repeaters from the same DataTable. Each bound row goes to an ItemDataBound handler, which looks
 * the blob up by its key, builds its open reference and preview URL, and fills labels, icons and
 * links through the shared Set* helpers. State moves through fields set before binding: m_tvm and
 * m_sNewBlobKey are read by the row handlers. m_dicScanKeys is filled during binding, so
 * GetScanKeysInJsonFormat returns its full content only after Page_Load has bound the rows.
 */
namespace Dorneno.TorraDex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.IO;
    using AjaxControlToolkit;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;
    using Charteris.Web.HttpHandlers;

    public partial class DornenoThumbnailViewer: System.Web.UI.UserControl
    {
		/// <summary>
		/// Application object taken once from TorraDex.Common when the control is constructed; used
		/// for strings, config, the current user and data helpers in every method below.
		/// </summary>
		Dorneno.DornenoApp.App m_App = TorraDex.Common.DornenoApp;

        /// <summary>
        /// Item whose linked files are listed; set only through MainItem. Page_Init, Page_Load and
        /// GetBlobDataTable each check it for null before use, but the row handlers use MainItem
        /// without a null check and rely on Page_Load having bound rows only when it was set.
        /// </summary>
        private Dorneno.GaltaNia.IGaltaNia m_diMainItem = null;

        /// <summary>
        /// Caller-supplied total shown by the mode button; -1 means not supplied. GetBlobDataTable
        /// raises it to at least the loaded row count, but only for non-decision-making containers.
        /// </summary>
        private int m_iTotalBlobItems = -1;
        /// <summary>
        /// Number of blob rows found by GetBlobDataTable; -1 means not counted. It stays -1 in the
        /// decision-making branch and when loading throws, so Page_Load's "== 0" hide rule applies
        /// only after a successful non-decision-making load that found no rows.
        /// </summary>
        private int m_iBlobItems = -1;
        /// <summary>
        /// Set from the user's CanViewTabletUI at the start of Page_Load; when true, rows get no
        /// preview URL and clicks run the open reference directly instead of the viewer popup.
        /// </summary>
        private bool m_bTablet;
        /// <summary>
        /// Maps a scan blob key to its scan page keys joined with '|', e.g. "B1" -&gt; "S1|S2";
        /// filled by GetFilePreviewUrl during row binding, with only the first entry per blob key
        /// kept, and serialized by GetScanKeysInJsonFormat.
        /// </summary>
        private Dictionary<string, string> m_dicScanKeys = new Dictionary<string, string>();

        /// <summary>
        /// Controls declared in the markup; the names below must match the ids in the .ascx
        /// template for ASP.NET to wire them up.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divThumbnailViewer;
        protected System.Web.UI.WebControls.Panel pnlGalleryHeader;
        protected System.Web.UI.WebControls.Image imgExpandCollapse;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl imgGalleryHeader;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblThumbHeader;

        protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected System.Web.UI.WebControls.Panel pnlImgGallery;
		protected System.Web.UI.HtmlControls.HtmlGenericControl imgGallery;
		protected System.Web.UI.WebControls.Repeater repImageGallery;

		protected System.Web.UI.HtmlControls.HtmlGenericControl imgIconGallery;
        protected System.Web.UI.WebControls.Repeater repIconImageGallery;

        protected System.Web.UI.HtmlControls.HtmlGenericControl divFileSingleMargine;
        protected System.Web.UI.WebControls.HiddenField hdnImgGallery;

        /// <summary>
        /// Its ClientID is published to script in Page_Init as m_mdlPopupclientid, so client code
        /// can find the extender without knowing the naming container.
        /// </summary>
        protected AjaxControlToolkit.ModalPopupExtender mdlPopup;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pnlPopup;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divImgPreview;
        protected System.Web.UI.WebControls.ImageButton imgPrev;
        protected System.Web.UI.WebControls.ImageButton imgNext;
        /// <summary>
        /// Read once at construction; passed to every StripIlligalDirChars call so file names and
        /// descriptions are cleaned by the same rule in all rows.
        /// </summary>
        private bool m_bEnableUnicodeFilenames = TorraDex.Common.DornenoApp.Config.EnableUnicodeFilenames;

        #region Control functions

		/// <summary>
		/// Runs before Load, so MainItem must already be set by the host page for the script files
		/// to be included here.
		/// </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
            // Builds one line of script declaring a global variable that holds the popup
            // extender's generated client id.
            string sClientidsBlock = "var m_mdlPopupclientid='" + mdlPopup.ClientID + "';";
            // Registered under a fixed type and key, so when several instances of this control are
            // on one page only the first registration is emitted.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "clientidsBlock", sClientidsBlock, true);
            
            //These javascript files are already included at the main controls
            if ((MainItem != null) && !DornenoGlobal.ConvertNullToBool(MainItem.DisplayContext["ShownInDornenoBookTable"]))
            {
                // Included only when the main item's DisplayContext does not flag it as shown in
                // the book table; a null MainItem skips both includes.
                Common.IncludeJSFile(Page, "scanviewer.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            }
        }

		/// <summary>
		/// View mode chosen in Page_Load; defaults to List so the row handlers have a mode even if
		/// Load ends before the mode button is added. It must be set before DataBind because
		/// repImageGallery_ItemDataBound reads it while binding.
		/// </summary>
		private Common.ThumbnailViewerMode m_tvm = Common.ThumbnailViewerMode.List;

		/// <summary>
		/// Fills the control on a first request, inside the open-file popup, or on an asynchronous
		/// postback; on ordinary full postbacks the repeaters keep their view-state content and
		/// nothing is reloaded.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
            
            m_bTablet = m_App.User.CanViewTabletUI;

            if ( !Page.IsPostBack || ShowInOpenFilePopup || System.Web.UI.ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack)
			{
                if (MainItem != null)
				{
					// Loading also sets m_iBlobItems and may raise m_iTotalBlobItems, both read in
					// the steps below.
					DataTable bi = GetBlobDataTable();
					// An empty non-decision-making list hides the whole viewer and its margin div;
					// any other result, including -1, goes on to render.
					if (m_iBlobItems == 0)
					{
                        divFileSingleMargine.Visible = divThumbnailViewer.Visible = false;
					}
					else
					{
                        // Decision-making books use a fixed resource title; other containers use
                        // the user-language TITLE string, both shown upper-cased in the title and
                        // the thumbnail header.
                        if (m_diMainItem.Container.DecisionMakingDocumentBook)
                        {
                            lblTitle.InnerText = lblThumbHeader.InnerText = m_App.LoadString("DECISIONMAKING_FILES_TITLE").ToUpper();
                        }
                        else
                        {
                            lblTitle.InnerText = lblThumbHeader.InnerText = m_App.GetDornenoString("STR_TIFF", m_App.User.Language, "TITLE").ToUpper();
                        }
						// Key of a blob just added, taken from the query string and trimmed;
						// SetNewBlobAsSelected compares each bound row with it, so it must be set
						// before the repeaters bind.
						m_sNewBlobKey = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["NewBlobKey"]);

						// Parent that receives the mode button; it defaults to the viewer div and
						// is switched to the gallery header or the image header below.
						ControlCollection ccParent = divThumbnailViewer.Controls;
						// In a popup the header is hidden for the open-file popup; otherwise it
						// becomes a clickable toggle and the gallery panel starts collapsed with
						// display none.
						if (ShowInPopup)
						{
							pnlGalleryHeader.Visible = !ShowInOpenFilePopup;
							if (pnlGalleryHeader.Visible)
							{
								ccParent = pnlGalleryHeader.Controls;
								pnlGalleryHeader.Attributes["onclick"] = string.Format("ExpandCollapseThumbnailGallery(this, {0})", DornenoGlobal.JSEncodeQuoted(pnlImgGallery.ClientID));
								pnlImgGallery.Style[HtmlTextWriterStyle.Display] = "none";
							}
						}
						else
						{
							// Outside a popup the mode button goes into the image gallery header,
							// which is made visible here.
							imgGalleryHeader.Visible = true;
							ccParent = imgGalleryHeader.Controls;
						}

						// The returned mode decides which repeater is shown;
						// pnlGalleryHeader.Visible is passed so the button matches the header
						// state chosen above.
						m_tvm = Common.AddThumbnailViewerModeButton(m_App, this.Page, ccParent, TotalBlobItems, pnlGalleryHeader.Visible, MainItem, this.ClientID);
						// Mode None hides the thumbnail container and skips binding
						// repImageGallery, so its ItemDataBound handler never runs.
						if (m_tvm == Common.ThumbnailViewerMode.None)
						{
							imgGallery.Visible = false; //div container
						}
						else
						{
                            // Add temporary row to show option to add link of file
                            if (ShowDecisionMakingOptions)
                            {
                                // Placeholder row whose ITEM_KEY is "AddNewImage"; both row
                                // handlers render it as the link-file action instead of a blob. It
                                // is added to the shared table, so the icon list below also
                                // receives it.
                                DataRow drNew = bi.NewRow();
                                drNew["ITEM_KEY"] = "AddNewImage";
                                bi.Rows.Add(drNew);
                            }
                            repImageGallery.DataSource = bi;
							repImageGallery.DataBind();

							// The thumbnail block is displayed only in Thumbnails mode; in List
							// mode it is rendered but hidden.
							imgGallery.Style[HtmlTextWriterStyle.Display] = (m_tvm == Common.ThumbnailViewerMode.Thumbnails) ? "block" : "none";
						}

                        // The icon list is always bound from the same table, also in mode None,
                        // and is displayed in List or None mode, so exactly one of the two lists
                        // is visible in each mode.
                        repIconImageGallery.DataSource = bi;
                        repIconImageGallery.DataBind();
                        imgIconGallery.Style[HtmlTextWriterStyle.Display] = (m_tvm == Common.ThumbnailViewerMode.List || m_tvm == Common.ThumbnailViewerMode.None) ? "block" : "none";
                    }
				}
			}
		}

        /// <summary>
        /// Only forwards to the base implementation; no rendering work is done here.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        #endregion

        #region Control properties

        /// <summary>
        /// Item whose files are shown; the host must set it before Page_Init, since Init, Load and
        /// the row handlers all read it.
        /// </summary>
        public Dorneno.GaltaNia.IGaltaNia MainItem
		{
			get
			{
				return m_diMainItem;
			}
			set
			{
				m_diMainItem = value;
			}
		}

		/// <summary>
		/// Written by the host and possibly raised by GetBlobDataTable, so reading it after
		/// Page_Load can return a larger value than was set.
		/// </summary>
		public int TotalBlobItems
		{
			set
			{
				m_iTotalBlobItems = value;
			}
			get
			{
				return m_iTotalBlobItems;
			}
		}

        /// <summary>
        /// Read-only row count from GetBlobDataTable; -1 before Page_Load, in the decision-making
        /// branch, or after a failed load.
        /// </summary>
        public int BlobItems
        {
            get
            {
                return m_iBlobItems;
            }
        }

        /// <summary>
        /// Popup flags: ShowInPopup drops the preview viewer and uses the open reference directly,
        /// ShowInOpenFilePopup hides the header and switches the decision-making relation, and
        /// ShowInSignFilePopup filters rows by extension and adds the workflow signing handlers.
        /// </summary>
        public bool ShowInPopup { get; set; }
        public bool ShowInOpenFilePopup { get; set; }
        public bool ShowInSignFilePopup { get; set; }
        /// <summary>
        /// Key of the workflow link instance used only when ShowInSignFilePopup is true; the row
        /// handlers read its Length, so it must be non-null in that case.
        /// </summary>
        public string WorkflowLinkInstanceKey { get; set; }
        public bool ShowCheckBox { get; set; }
        public CommonShared.OpenFileMode OpenFilePopupMode { get; set; }
        /// <summary>
        /// Adds the link-file placeholder row and the unlink and confidentiality controls for
        /// decision-making rows.
        /// </summary>
        public bool ShowDecisionMakingOptions { get; set; }
        #endregion

        /// <summary>
        /// Returns the blob rows linked to the main item, or an empty table when the item is null,
        /// its type is not a file main item, the lookup fails, or anything throws.
        /// </summary>
        private DataTable GetBlobDataTable()
		{
			// Empty default, returned unchanged on every path that does not load rows.
			DataTable dtBlob = new DataTable();
			try
			{
				// Add blobs of the main item.
				if ((m_diMainItem != null) && (m_App.FileMainItemTypes.IndexOf("|" + m_diMainItem.ItemType + "|") >= 0))
				{
					// The item is looked up again by its key and application; the ordering and
					// relation loading below act on this looked-up object.
					IGaltaNia iMainItem = GaltaNia.GetIGaltaNiaFromKey(m_diMainItem.ItemKey, m_diMainItem.Application);
                    if (iMainItem != null)
					{
                        if (iMainItem.Container.DecisionMakingDocumentBook)
                        {
                            // Decision-making rows are sorted by SEQUENCE, other containers by
                            // IT_SEQUENCE.
                            iMainItem.OrderBy = "SEQUENCE";
                            //Get related PDF of WORD for EDITING in ALL tab while GET PDF for editing from decision making
                            string sRelType = ShowInOpenFilePopup ? "DOCUMENTTIFF" : "DECISIONATTACHMENT";
                            iMainItem.SetItemFromRel("BLOB", sRelType, true, -1, -1);
                            dtBlob = iMainItem.ItemDataSet.Tables[0];

                            // Runs before the proposal rows are imported, so only the attachment
                            // rows loaded above are checked for orphaned chapters.
                            UnlinkDecisionAttachmentIfDocumentIsNotExists(dtBlob, iMainItem);
                            
                            //Check if current item is Decision Making -> Preview PDF should be in the list
                            if ((!ShowInOpenFilePopup) && String.Compare(iMainItem.ItemType2, "DMDOCUMENT", true) == 0)
                            {
                                iMainItem.SetItemFromRel("BLOB", "DOCUMENTTIFF", true, -1, -1);
                                if (iMainItem.ItemDataSet != null && iMainItem.ItemDataSet.Tables.Count > 0 && iMainItem.ItemDataSet.Tables[0].Rows.Count > 0)
                                {
                                    //Add only PDF in proposal chapter
                                    foreach (DataRow dr in iMainItem.ItemDataSet.Tables[0].Rows)
                                    {
                                        if (String.Compare(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]), "PROPOSALPDF", true) == 0)
                                        {
                                            // ImportRow copies the row's values into dtBlob, so
                                            // the proposal PDFs follow the attachments in the
                                            // final list.
                                            dtBlob.ImportRow(dr);
                                        }
                                    }
                                }
                            }
                        }
                        else
						{
							iMainItem.OrderBy = "IT_SEQUENCE";
                            // The relation type comes from the item type through
                            // GetBlobRelTypeKey, so each non-decision-making item type can keep
                            // its files under its own relation.
                            iMainItem.SetItemFromRel("BLOB", m_App.Item.GetBlobRelTypeKey(iMainItem.ItemType), true, -1, -1);
							dtBlob = iMainItem.ItemDataSet.Tables[0];

							// Only this branch counts rows; the count drives Page_Load's hide rule
							// and the total below.
							m_iBlobItems = dtBlob.Rows.Count;

							// The total never drops below the loaded count, e.g. a caller total of
							// -1 with 4 rows becomes 4, while a caller total of 10 stays 10.
							if (m_iTotalBlobItems < m_iBlobItems)
							{
								m_iTotalBlobItems = m_iBlobItems;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only traced; the caller then gets whatever table was assigned
				// before the exception, and the counters keep their previous values.
				Trace.WriteLine(ex);
			}

			return dtBlob;
		}

        /// <summary>
        /// Removes from the table, and unlinks from the main item, each attachment row whose
        /// IT_PARENT_KEY chapter no longer exists; rows with an empty parent or item key are kept.
        /// </summary>
        private void UnlinkDecisionAttachmentIfDocumentIsNotExists(DataTable dtBlobItems, IGaltaNia diMainItem)
        {
            try
            {
                if (dtBlobItems != null && dtBlobItems.Rows.Count > 0)
                {
                    string sChapterKey = string.Empty;
                    string sDocKey = string.Empty;
                    DataRow drBlob = null;
                    IGaltaNia diDocument = null;
                    // Rows.Count is re-read on each pass because rows are removed inside the loop.
                    for (int i = 0; i < dtBlobItems.Rows.Count; i++)
                    {
                        drBlob = dtBlobItems.Rows[i];
                        if (drBlob != null)
                        {
                            sChapterKey = DornenoGlobal.ConvertNullAndTrim(drBlob["IT_PARENT_KEY"]);
                            sDocKey = DornenoGlobal.ConvertNullAndTrim(drBlob["ITEM_KEY"]); 
                            if (!string.IsNullOrEmpty(sChapterKey) && !string.IsNullOrEmpty(sDocKey))
                            {
                                // The chapter is read from an expiring cache in the main item's
                                // application, so a lookup is not repeated for rows sharing a
                                // chapter while the cache holds it.
                                diDocument = GaltaNia.GetIGaltaNiaFromExpiringCache(sChapterKey, m_diMainItem.Application, null);

                                // If chapter item is not exist [Isolated attachment]
                                if (!diDocument.Exists)
                                {
                                    // The row is removed from the displayed table first, then the
                                    // DECISIONATTACHMENT relation to the blob is removed from the
                                    // main item.
                                    dtBlobItems.Rows.Remove(drBlob);
                                    diMainItem.UnlinkItemByKey(sDocKey, "DECISIONATTACHMENT", false);
                                    // Steps back after a removal so the next row, now at the same
                                    // index, is not skipped: with rows A, B, C and A removed at
                                    // index 0, i becomes -1 and the loop's increment returns to 0,
                                    // which is now B.
                                    i--;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop but keeps the rows already removed or unlinked
                // before it.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Fills one row of the icon list: a real blob gets an icon, name, click handlers,
        /// selection, and optional unlink and confidentiality controls; the "AddNewImage"
        /// placeholder gets the link-file action.
        /// </summary>
        protected void repIconImageGallery_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator templates carry no data row and are skipped.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                DataRow drFile = (e.Item.DataItem as System.Data.DataRowView).Row;
                if (drFile != null)
                {
                    string sBlobItemKey = DornenoGlobal.ConvertNullAndTrim(drFile["ITEM_KEY"]);
                    // Keys are compared case-insensitively, so any casing of "AddNewImage" is
                    // treated as the placeholder row.
                    if (String.Compare(sBlobItemKey, "AddNewImage", true) != 0)
                    {
                        try
                        {
                            // Fetched by key from the shared application as a BLOB; everything the
                            // row shows is read from this object rather than from the bound
                            // DataRow.
                            IGaltaNiaBlob diBlob = GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, TorraDex.Common.DornenoApp, "BLOB") as IGaltaNiaBlob;

                            int iTotalPages = -1;
                            // No preview URL in a popup or on a tablet; iTotalPages then stays -1
                            // and SetImageOnClientClick uses the open reference directly.
                            string sUrl = ShowInPopup || m_bTablet ? null : GetFilePreviewUrl(sBlobItemKey, diBlob, out iTotalPages);

                            System.Web.UI.WebControls.Image imgFileIcon = e.Item.FindControl("imgIcon") as System.Web.UI.WebControls.Image;
                            System.Web.UI.WebControls.Label lblFileName = e.Item.FindControl("lblIconFileName") as System.Web.UI.WebControls.Label;
                            Image imgDelete = e.Item.FindControl("imgDelete") as Image;

                            // Blobs with a pending DCR merge get extra CSS classes appended to the
                            // existing ones on the icon and the name.
                            if (diBlob.DCRMergePending)
                            {
                                imgFileIcon.CssClass += " mergePending";
                                lblFileName.CssClass += " mergePendingDescription";
                            }

                            // Only the file name part of the stored path is shown, cleaned by the
                            // same rule as SetFileName uses.
                            string sFileName = System.IO.Path.GetFileName(diBlob.FileName);
                            sFileName = DornenoGlobal.StripIlligalDirChars(sFileName, string.Empty, null, m_bEnableUnicodeFilenames);

                            if (ShowInSignFilePopup)
                            {
                                //don't show items if file is not sign eligible
                                string extension = System.IO.Path.GetExtension(sFileName).ToUpper();
                                // In the sign popup the row is hidden when the blob's application
                                // has the signing service enabled or when the upper-cased
                                // extension, e.g. ".PDF" as "|.PDF|", is not in the sign extension
                                // list; hidden rows return before any handler is set.
                                if (diBlob.Application.Config.SigningServiceEnabled || (DornenoGlobal.GetSignExtensionList().IndexOf("|" + extension + "|") < 0))
                                {
                                    e.Item.Visible = false;
                                    return;
                                }
                            }

                            // The icon is picked from the cleaned name's extension; its URL is
                            // kept for the viewer popup.
                            string sFileIconUrl = SetFileIcon(imgFileIcon, sFileName);
                            // The icon list passes no description label, so the name label shows
                            // "name - description" as one text.
                            sFileName = SetFileName(diBlob, lblFileName, null);

                            string sOpenFileRef = string.Empty;
                            
                            // With a workflow link instance that exists and handles signing, the
                            // click calls a workflow function instead of opening the file
                            // directly.
                            if (ShowInSignFilePopup && WorkflowLinkInstanceKey.Length > 0)
                            {
                                IGaltaNiaWFLinkInstance diWflInstance = GaltaNia.GetIGaltaNiaFromKey(WorkflowLinkInstanceKey, CommonShared.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                                if (diWflInstance.Exists && diWflInstance.HandleAfterSigning)
                                {
                                    //handle it javascript
                                    if (OpenFilePopupMode == CommonShared.OpenFileMode.EditDocument)
                                    {
                                        // In edit mode the normal open reference is built first
                                        // and then passed, inside double quotes, to
                                        // HandleWFLinkInstanceAndSign on the parent window.
                                        sOpenFileRef = CommonShared.GetOpenFileRefForBlobWithJS(diBlob, string.Empty, ShowInSignFilePopup, false);
                                        sOpenFileRef = string.Format(@"javascript:window.parent.{0}({1}, ""{2}"");", "HandleWFLinkInstanceAndSign", DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstanceKey), sOpenFileRef);
                                    }
                                    else
                                    {
                                        // Other modes call ValidateWFLinkInstanceAndSign with the
                                        // instance key, the blob key, 1 and the mode name as text.
                                        sOpenFileRef = string.Format(@"javascript:{0}({1},{2}, 1, '{3}');", "ValidateWFLinkInstanceAndSign", DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstanceKey), DornenoGlobal.JSEncodeQuoted(diBlob.ItemKey), this.OpenFilePopupMode.ToString());
                                    }
                                }
                            }

                            // Falls back to the standard open reference whenever no workflow
                            // handler was built.
                            if (sOpenFileRef.Length == 0)
                            {
                                sOpenFileRef = CommonShared.GetOpenFileRefForBlobWithJS(diBlob, string.Empty, ShowInSignFilePopup, false);
                            }

                            // For decision-making books the decision-making key is added to an
                            // internal-open URL, e.g. "...&DDCACTION=OPEN" becomes
                            // "...&DDCACTION=OPEN&DMD_KEY=M1"; Replace changes every occurrence.
                            if  (sOpenFileRef.IndexOf("&DDCACTION=OPEN") > 0 &&
                                    MainItem.Container.DecisionMakingDocumentBook)
                            {
                                // OUVVM-908 Pass Decision Making Key in url so while form Internal Opening document we could check
                                // List of role keys defined on current decision making project
                                sOpenFileRef = sOpenFileRef.Replace("&DDCACTION=OPEN", "&DDCACTION=OPEN&DMD_KEY=" + MainItem.ItemKey);
                            }

                            // Close popup while Edit Document and sign Document
                            if (ShowInSignFilePopup)
                            {
                                if (OpenFilePopupMode == CommonShared.OpenFileMode.EditDocument || OpenFilePopupMode == CommonShared.OpenFileMode.SignBlob)
                                {
                                    // Appended after the open reference so the popup closes once
                                    // the file is handed off in edit and sign modes.
                                    sOpenFileRef += " CloseModalPopup();";
                                }
                            }

                            // The icon list passes both the icon and the name label, so both get
                            // the click handler from the same reference.
                            SetImageOnClientClick(sOpenFileRef, sUrl, iTotalPages, sFileName, sFileIconUrl, imgFileIcon, lblFileName, e);
                            
                            SetNewBlobAsSelected(e, sBlobItemKey, "liFile"); // liFile is actually the id of the table row (<tr id="liFile" runat="server" ></tr>)
                            // Show Option to unlink file
                             
                            if (ShowDecisionMakingOptions && 
                                (String.Compare(DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["ITEMTYPE_KEY2"]), "PROPOSALPDF", true) != 0 || 
                                 String.Compare(DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["IT_PARENT_KEY"]), MainItem.ItemKey, true) != 0))
                            {
                                // The row's client id is passed to UnlinkFile, so the client can
                                // remove that row element after unlinking.
                                HtmlGenericControl liFile = e.Item.FindControl("liFile") as HtmlGenericControl;
                                string sControlId = string.Empty;
                                if (liFile != null)
                                {
                                    sControlId = liFile.ClientID;
                                }
                                
                                if (lblFileName != null)
                                {
                                    // Unlinkable rows get a fixed 700px left-aligned name column.
                                    lblFileName.Style.Add("width", "700px");
                                    lblFileName.Style.Add("max-width", "700px");
                                    lblFileName.Style.Add("text-align", "left");
                                }
                                SetUnlinkProperties(imgDelete, sBlobItemKey, sControlId);
                            }

                            
                            // Show Option to select confidentality
                            if (MainItem.Container.DecisionMakingDocumentBook)
                            {
                                Label lblConfidentiality = e.Item.FindControl("lblConfidentiality") as Label;
                                DropDownList ddlConfidentiality = e.Item.FindControl("ddlConfidentiality") as DropDownList;
                                if (lblConfidentiality != null && ddlConfidentiality != null)
                                {
                                    InitializeConfidentialityDropdown(ddlConfidentiality, lblConfidentiality, diBlob);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in one row is traced and leaves that row partly filled;
                            // binding continues with the next row.
                            Trace.WriteLine(ex);
                        }
                    }
                    else if (String.Compare(sBlobItemKey, "AddNewImage", true) == 0)
                    {
                        //Get Folder Key
                        string[] rgsFolderKeys = MainItem.GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
                        string sFolderKey = string.Empty;
                        if (rgsFolderKeys != null && rgsFolderKeys.Length > 0)
                        {
                            sFolderKey = rgsFolderKeys[0];
                        }

                        if (!String.IsNullOrEmpty(sFolderKey))
                        {
                            Image imgFileIcon = e.Item.FindControl("imgIcon") as Image;
                            // The placeholder icon and name both run the same script, which first
                            // saves the chapter notes and then opens the link-file popup for the
                            // folder and main item.
                            imgFileIcon.ImageUrl = "~/images/DecisionMaking/AddNewFile24x24.png";
                            imgFileIcon.CssClass = "addnewfileicon";
                            string sClientClk = "SaveChapterNotes(true, true); OpenLinkFilePoup('" + sFolderKey + "','" + MainItem.ItemKey + "'); return false;";
                            imgFileIcon.Attributes.Add("onclick", sClientClk);

                            Label lblFileName = e.Item.FindControl("lblIconFileName") as Label;
                            lblFileName.Text = m_App.LoadString("DECISIONMAKING_NEWMENU_LINKFILE");
                            lblFileName.Attributes.Add("onclick", sClientClk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the icon for the file's extension and returns its URL without a leading "~/", e.g.
        /// "~/images/pdf.gif" becomes "images/pdf.gif"; returns an empty string when the control is
        /// missing.
        /// </summary>
        private string SetFileIcon(System.Web.UI.WebControls.Image imgFileIcon, string sFileName)
        {
            if (imgFileIcon != null)
            {
                string sFileIconUrl = Common.GetIconUrl(System.IO.Path.GetExtension(sFileName));
                if (sFileIconUrl.StartsWith("~/"))
                {
                    // The prefix is cut so the same relative URL works both as ImageUrl and as a
                    // plain string given to the client-side viewer.
                    sFileIconUrl = sFileIconUrl.Substring(2);
                }

                imgFileIcon.ImageUrl = sFileIconUrl;
                return sFileIconUrl;
            }
            return string.Empty;
        }

		/// <summary>
		/// Fills one thumbnail row, much as the icon handler does, but with a separate description
		/// label, a thumbnail image, mail-viewer handling, an optional checkbox and its own
		/// open-in-new-tab rule.
		/// </summary>
		protected void repImageGallery_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
                DataRow drFile = (e.Item.DataItem as System.Data.DataRowView).Row;
                if (drFile != null)
                {
                    string sBlobItemKey = DornenoGlobal.ConvertNullAndTrim(drFile["ITEM_KEY"]);
                    if (String.Compare(sBlobItemKey, "AddNewImage", true) != 0)
                    {
                        try
                        {
                            IGaltaNiaBlob diBlob = GaltaNia.GetIGaltaNiaFromKey(sBlobItemKey, TorraDex.Common.DornenoApp, "BLOB") as IGaltaNiaBlob;

                            int iTotalPages = -1;
                            // As in the icon list, no preview URL is built in a popup or on a
                            // tablet.
                            string sUrl = ShowInPopup || m_bTablet ? null : GetFilePreviewUrl(sBlobItemKey, diBlob, out iTotalPages);

                            System.Web.UI.WebControls.Image imgThumb = e.Item.FindControl("imgThumb") as System.Web.UI.WebControls.Image;
                            System.Web.UI.WebControls.Image imgFileIcon = e.Item.FindControl("imgThumbIcon") as System.Web.UI.WebControls.Image;
                            System.Web.UI.WebControls.Label lblFileName = e.Item.FindControl("lblFileName") as System.Web.UI.WebControls.Label;
                            System.Web.UI.WebControls.Label lblFileDesc = e.Item.FindControl("lblFileDesc") as System.Web.UI.WebControls.Label;
                            Image imgDelete =  e.Item.FindControl("imgDelete") as Image;

                            if (diBlob.DCRMergePending)
                            {
                                imgThumb.CssClass += " mergePending";
                                imgFileIcon.CssClass += " mergePending";
                                lblFileName.CssClass += " mergePendingDescription";
                                lblFileDesc.CssClass += " mergePendingDescription";
                            }

                            //Set File icon
                            string sFileName = System.IO.Path.GetFileName(diBlob.FileName);
                            sFileName = DornenoGlobal.StripIlligalDirChars(sFileName, string.Empty, null, m_bEnableUnicodeFilenames);
                            
                            //check file extension is valid for signing
                            string extension = System.IO.Path.GetExtension(sFileName).ToUpper();
                            // Unlike the icon list, only the extension decides: a row is hidden in
                            // the sign popup when its extension is not in the sign list.
                            if (ShowInSignFilePopup && (DornenoGlobal.GetSignExtensionList().IndexOf("|" + extension +"|") <0))
                            {
                                e.Item.Visible = false;
                                return;
                            }
                            
                            string sFileIconUrl = SetFileIcon(imgFileIcon, sFileName);
                            // With a description label the name and description are shown
                            // separately; the combined text goes into both tooltips.
                            sFileName = SetFileName(diBlob, lblFileName, lblFileDesc);

                            string sOpenFileRef = string.Empty;

                            if (ShowInSignFilePopup && WorkflowLinkInstanceKey.Length > 0)
                            {
                                IGaltaNiaWFLinkInstance diWflInstance = GaltaNia.GetIGaltaNiaFromKey(WorkflowLinkInstanceKey, CommonShared.DornenoApp, "WORKFLOWLINKINSTANCE") as IGaltaNiaWFLinkInstance;
                                if (diWflInstance.Exists && diWflInstance.HandleAfterSigning)
                                {
                                    //handle it javascript
                                    if (OpenFilePopupMode == CommonShared.OpenFileMode.EditDocument)
                                    {
                                        sOpenFileRef = CommonShared.GetOpenFileRefForBlobWithJS(diBlob, string.Empty, ShowInSignFilePopup, false);
                                        sOpenFileRef = string.Format(@"javascript:window.parent.{0}({1}, ""{2}"");", "HandleWFLinkInstanceAndSign", DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstanceKey), sOpenFileRef);
                                    }
                                    else
                                    {
                                        sOpenFileRef = string.Format(@"javascript:{0}({1},{2}, 1, '{3}');", "ValidateWFLinkInstanceAndSign", DornenoGlobal.JSEncodeQuoted(WorkflowLinkInstanceKey), DornenoGlobal.JSEncodeQuoted(diBlob.ItemKey), this.OpenFilePopupMode.ToString());
                                    }
                                }
                            }

                            if (sOpenFileRef.Length == 0)
                            {
                                // OUVVM-908 Pass Decision Making Key in url so while form Internal Opening document we could check
                                // List of role keys defined on current decision making project
                                if (MainItem.Container.DecisionMakingDocumentBook && CommonShared.DornenoApp.Config.OpenFileInNewTabForDecisionMaking)
                                {
                                    // Open the file in new tab
                                    sOpenFileRef = "javascript:window.open(" + DornenoGlobal.JSEncodeQuoted("BlobItem.aspx?I=" + diBlob.ItemKey + "&DMD_KEY=" + MainItem.ItemKey) + ",'_blank');";
                                }
                                else
                                {
                                    sOpenFileRef = CommonShared.GetOpenFileRefForBlobWithJS(diBlob, string.Empty, ShowInSignFilePopup, false);
                                }
                            }

                            if ( sOpenFileRef.IndexOf("&DDCACTION=OPEN") > 0 && 
                                    MainItem.Container.DecisionMakingDocumentBook)
                            {
                                sOpenFileRef = sOpenFileRef.Replace("&DDCACTION=OPEN", "&DDCACTION=OPEN&DMD_KEY=" + MainItem.ItemKey);
                            } 

                            // Close popup while Edit Document and sign Document
                            if (ShowInSignFilePopup)
                            {
                                if (OpenFilePopupMode == CommonShared.OpenFileMode.EditDocument || OpenFilePopupMode == CommonShared.OpenFileMode.SignBlob)
                                {
                                    sOpenFileRef += " CloseModalPopup();";
                                }
                            }

                            // Only the thumbnail image gets its click here, since the name label
                            // is passed as null; the labels are set separately below.
                            SetImageOnClientClick(sOpenFileRef, sUrl, iTotalPages, sFileName, sFileIconUrl, imgThumb, null, e);

                            if (!m_bTablet)
                            {
                                if ("|.MSG|".IndexOf("|" + extension + "|") >=0   && m_App.Config.UseDornenoMsgViewer == true)
                                {
                                    sOpenFileRef = "window.open('ShowAttachment.aspx?I=" + sBlobItemKey + "&showsource=1')";
                                }
                                else if ("|.EML|.822|".IndexOf("|" + extension + "|") >= 0 && m_App.Config.UseDornenoEmlViewer == true)
                                {
                                    sOpenFileRef = "window.open('ShowAttachment.aspx?I=" + sBlobItemKey + "&showsource=1')";
                                }
                            }
                            
                            if (lblFileName != null)
                            {
                                // The labels receive sOpenFileRef as held here, so a "javascript:"
                                // prefix stripped inside SetImageOnClientClick stays on this copy,
                                // because the string parameter was passed by value.
                                lblFileName.Attributes.Add("onclick", sOpenFileRef);
                            }

                            if (lblFileDesc != null)
                            {
                                lblFileDesc.Attributes.Add("onclick", sOpenFileRef);
                            }

                            //Set thumbnail image url
                            string sThumbnailUrl = string.Format("Thumbnail.aspx?B={0}", sBlobItemKey);
                            if (imgThumb != null)
                            {
                                // Thumbnails mode loads the image directly; List mode stores the
                                // URL in a "srctmp" attribute instead of the src, and mode None
                                // leaves the image unset.
                                if (m_tvm == Common.ThumbnailViewerMode.Thumbnails)
                                {
                                    imgThumb.ImageUrl = sThumbnailUrl;
                                }
                                else if (m_tvm == Common.ThumbnailViewerMode.List)
                                {
                                    imgThumb.Attributes["srctmp"] = sThumbnailUrl;
                                }
                            }

                            // The row is highlighted when its key matches the NewBlobKey from the
                            // query string.
                            SetNewBlobAsSelected(e, sBlobItemKey, "liThumb");// liThumb is actually the id of the list item (<li id="liThumb" runat="server" ></li>)

                            if (ShowCheckBox)
                            {
                                HtmlInputCheckBox chkFile = e.Item.FindControl("chkFile") as HtmlInputCheckBox;
                                chkFile.Visible = true;
                                // The checkbox id becomes "CHK_" plus the blob key, so each row's
                                // checkbox carries the key of its file.
                                chkFile.ID = "CHK_" + sBlobItemKey;
                            }

                            // Show Option to unlink file
                            if (ShowDecisionMakingOptions && 
                                (String.Compare(DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["ITEMTYPE_KEY2"]), "PROPOSALPDF", true) != 0 ||
                                 String.Compare(DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["IT_PARENT_KEY"]), MainItem.ItemKey, true) != 0))
                            {
                                HtmlGenericControl liThumb = e.Item.FindControl("liThumb") as HtmlGenericControl;
                                string sControlId = string.Empty;
                                if (liThumb != null)
                                {
                                    sControlId = liThumb.ClientID;
                                }
                                SetUnlinkProperties(imgDelete, sBlobItemKey, sControlId);
                            }

                            // Show Option to select confidentality
                            if (MainItem.Container.DecisionMakingDocumentBook)
                            {
                                Label lblConfidentiality = e.Item.FindControl("lblConfidentiality") as Label;
                                DropDownList ddlConfidentiality = e.Item.FindControl("ddlConfidentiality") as DropDownList;
                                if (lblConfidentiality != null && ddlConfidentiality != null)
                                {
                                    InitializeConfidentialityDropdown(ddlConfidentiality, lblConfidentiality, diBlob);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex);
                        }
                    }
                    else if (String.Compare(sBlobItemKey, "AddNewImage", true) == 0)
                    {
                        //Get Folder Key
                        string[] rgsFolderKeys = MainItem.GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
                        string sFolderKey = string.Empty;
                        if (rgsFolderKeys != null && rgsFolderKeys.Length > 0)
                        {
                            sFolderKey = rgsFolderKeys[0];
                        }

                        if (!String.IsNullOrEmpty(sFolderKey))
                        {
                            System.Web.UI.WebControls.Image imgThumb = e.Item.FindControl("imgThumb") as System.Web.UI.WebControls.Image;
                            imgThumb.ImageUrl = "~/images/DecisionMaking/AddNewFile140x96.png";
                            imgThumb.ToolTip = m_App.LoadString("ADDATTACHMENT_TOOLTIP");
                            string sClientClk = "SaveChapterNotes(true, true); OpenLinkFilePoup('" + sFolderKey + "','" + MainItem.ItemKey + "'); return false;";
                            imgThumb.Attributes.Add("onclick", sClientClk);
                            
                            Label lblFileName = e.Item.FindControl("lblFileName") as Label;
                            lblFileName.Text = m_App.LoadString("DECISIONMAKING_NEWMENU_LINKFILE");
                            lblFileName.Attributes.Add("onclick", sClientClk);

                            Image imgThumbIcon = e.Item.FindControl("imgThumbIcon") as Image;
                            imgThumbIcon.Visible = false;
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Shows the blob's confidentiality role for the main item as read-only text, or, with
        /// ShowDecisionMakingOptions, as a dropdown of the confidentiality table whose changes call
        /// UpdateFileConfidentiality.
        /// </summary>
        private void InitializeConfidentialityDropdown(DropDownList ddlConfidentiality, Label lblConfidentiality, IGaltaNiaBlob diBlob)
        {
            try
            {
                if (ddlConfidentiality != null && lblConfidentiality != null)
                {
                    // Key of the table holding the confidentiality values; with no mapping key
                    // nothing is shown.
                    string sConfidentialityKey = m_App.Item.GetMappingKeyForZTCRootAttributes("CONFIDENTIALITYTABLE");
                    if (!string.IsNullOrEmpty(sConfidentialityKey))
                    {
                        IGaltaNiaTable diTable = GaltaNia.GetIGaltaNiaFromKey(sConfidentialityKey, m_App, "TABLE") as IGaltaNiaTable;

                        if (diTable != null && diBlob != null && diBlob.RelExtension != null)
                        {
                            GetRelItemKeysParameters grikp = new GetRelItemKeysParameters();
                            // Asks the relation lookup to include the relation extension key in
                            // each result, so each entry comes back as a '|'-joined string.
                            grikp.IncludeItemRelExtensionKey = true;

                            // Restricts the relation lookup to the main item, with its key
                            // SQL-encoded into an equality filter.
                            grikp.FilterKeys = " = " + m_App.DataConn.SqlEncode(MainItem.ItemKey);
                            string[] rgsSelectedTableValuesWithRelKeys = null;
                            // A proposal PDF is related through DOCUMENTTIFF and any other file
                            // through DECISIONATTACHMENT, the same relation types GetBlobDataTable
                            // loads them by.
                            if ( String.Compare(diBlob.ItemType2, "PROPOSALPDF", true) == 0)
                            {
                                rgsSelectedTableValuesWithRelKeys = diBlob.GetRelItemKeys("DOCUMENT", "DOCUMENTTIFF", false, grikp);
                            }
                            else
                            {
                                rgsSelectedTableValuesWithRelKeys = diBlob.GetRelItemKeys("DOCUMENT", "DECISIONATTACHMENT", false, grikp);
                            }

                            if (rgsSelectedTableValuesWithRelKeys != null && rgsSelectedTableValuesWithRelKeys.Length > 0)
                            {
                                string[] rgsSelectedTableValuesWithRelKey = rgsSelectedTableValuesWithRelKeys[0].Split(new char[] { '|' });
                                if (rgsSelectedTableValuesWithRelKey.Length > 0)
                                {
                                    // The second '|'-separated part of the first result is taken
                                    // as the relation extension key; the role is read from that
                                    // extension only when it exists.
                                    diBlob.RelExtension.ItemKey = rgsSelectedTableValuesWithRelKey[1];
                                    if (diBlob.RelExtension.Exists)
                                    {
                                        //Check if Current item is Decision Making Document
                                        if (!ShowDecisionMakingOptions)
                                        {
                                            // Without decision-making options the stored role is
                                            // shown as HTML-encoded read-only text.
                                            lblConfidentiality.Text = DornenoGlobal.HtmlEncode(diBlob.RelExtension.Role);
                                            lblConfidentiality.Visible = true;
                                        }
                                        else
                                        {
                                            string sDecisionMakingTitle = DornenoGlobal.ConvertNullAndTrim(MainItem.ItemDataRow["TITLE"]);
                                            // Options show TEXT1 and carry ITEM_KEY as their
                                            // value.
                                            ddlConfidentiality.DataSource = diTable.GetTableValuesWithKey(sConfidentialityKey).Tables[0];
                                            ddlConfidentiality.DataTextField = "TEXT1";
                                            ddlConfidentiality.DataValueField = "ITEM_KEY";
                                            ddlConfidentiality.DataBind();

                                            // The main item's TITLE limits the options: for
                                            // "Intern vertrouwelijk" the "Openbaar" option is
                                            // removed, for "Vertrouwelijk" both "Openbaar" and
                                            // "Intern vertrouwelijk" are removed; the title is
                                            // compared case-insensitively, option texts exactly.
                                            if (String.Compare(sDecisionMakingTitle, "Intern vertrouwelijk", true) == 0)
                                            {
                                                ddlConfidentiality.Items.Remove(ddlConfidentiality.Items.FindByText("Openbaar"));
                                            }
                                            else if (String.Compare(sDecisionMakingTitle, "Vertrouwelijk", true) == 0)
                                            {
                                                ddlConfidentiality.Items.Remove(ddlConfidentiality.Items.FindByText("Openbaar"));
                                                ddlConfidentiality.Items.Remove(ddlConfidentiality.Items.FindByText("Intern vertrouwelijk"));
                                            }
                                            // The stored role is selected when its option is still
                                            // in the list. If it was removed above, no option is
                                            // preselected.
                                            ListItem liRole = ddlConfidentiality.Items.FindByText(diBlob.RelExtension.Role);
                                            if (liRole != null)
                                            {
                                                liRole.Selected = true;
                                            }
                                            ddlConfidentiality.Visible = true;
                                            // The change handler passes the dropdown's client id,
                                            // the blob key and the main item key to
                                            // UpdateFileConfidentiality and stops the default
                                            // action.
                                            ddlConfidentiality.Attributes.Add("onchange", "UpdateFileConfidentiality('" + ddlConfidentiality.ClientID + "','" + diBlob.ItemKey + "','" + MainItem.ItemKey + "'); return false;");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure only skips the control; the row keeps its other content.
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Makes the delete image visible and wires it to UnlinkFile with the main item key, blob
        /// key, row client id and a JS-quoted confirmation message; does nothing when the template
        /// has no delete image.
        /// </summary>
        private void SetUnlinkProperties(Image imgDelete, string sBlobItemKey, string sCtrlId)
        {
            if (imgDelete != null)
            {
                imgDelete.Visible = true;
                imgDelete.ToolTip = m_App.LoadString("EDITFORMBUTTON_UNLINK");
                imgDelete.Attributes.Add("onclick", "UnlinkFile('" + MainItem.ItemKey + "','" + sBlobItemKey + "','" + sCtrlId + "', " + DornenoGlobal.JSEncodeQuoted(m_App.LoadString("DECISIONMAKING_UNLINKFILE_MESSAGE")) + "); return false;");
            }
        }

        /// <summary>
        /// Builds the viewer URL for one file and returns the scan page count through iPageCount,
        /// -1 for a non-scan. E.g. blob "B1" on item "M1" with 3 scan pages and scan keys S1, S2
        /// gives
        /// "ViewFileFullImageView.aspx?f=B1&amp;I=M1&amp;p=1&amp;HandlerUI=1&amp;B=B1&amp;k=S1&amp;IsScan=1&amp;pc=3";
        /// a non-scan gives "...&amp;HandlerUI=1&amp;pc=-1".
        /// </summary>
        private string GetFilePreviewUrl(string sBlobItemKey, IGaltaNiaBlob diBlob, out int iPageCount)
        {
            string sUrl = "ViewFileFullImageView.aspx?f=" + sBlobItemKey + "&I=" + m_diMainItem.ItemKey + "&p=1&HandlerUI=1";
            iPageCount = -1;

            if (diBlob.IsScan)
            {
                iPageCount = diBlob.GetTotalScanPages();
                sUrl += "&B=" + sBlobItemKey;

                GetRelItemKeysParameters grikp = new GetRelItemKeysParameters();
                grikp.OrderBy = "I.IT_SEQUENCE";
                // Scan pages are fetched ordered by IT_SEQUENCE, so the first key in the URL is
                // the first page.
                string[] rgScanKeys = diBlob.GetRelItemKeys("SCAN", "BLOBSCAN", true, grikp);

                if (rgScanKeys != null && rgScanKeys.Length != 0)
                {
                    sUrl += "&k=" + rgScanKeys[0] + "&IsScan=1";

                    // Keeps only the first entry for a blob key, so a blob bound in both repeaters
                    // does not throw on a duplicate key.
                    if (!m_dicScanKeys.ContainsKey(sBlobItemKey))
                    {
                        m_dicScanKeys.Add(sBlobItemKey, string.Join("|", rgScanKeys));
                    }
                }
            }

            // The page count is always appended, -1 included, so the viewer always gets a pc
            // parameter.
            sUrl += "&pc=" + iPageCount.ToString();
            return sUrl;
        }

        /// <summary>
        /// Serializes the scan-key map as a JSON object, e.g. {"B1":"S1|S2"}; it is empty until
        /// rows have been bound in Page_Load.
        /// </summary>
        public string GetScanKeysInJsonFormat()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(m_dicScanKeys);
        }

        /// <summary>
        /// Sets the name label, and the description label when given, from the blob and returns the
        /// cleaned file name. E.g. "report.pdf" with TEXT1 "Q3 draft" gives the tooltip "report.pdf
        /// - Q3 draft"; without a description label the name shows that whole text, with one the
        /// name shows "report.pdf" and the description "Q3 draft".
        /// </summary>
        private string SetFileName(IGaltaNiaBlob diBlob, Label lblFileName, System.Web.UI.WebControls.Label lblFileDesc)
        {
            string sFileName = string.Empty;
            if (diBlob != null && lblFileName != null)
            {
                string sBlobFileName = System.IO.Path.GetFileName(diBlob.FileName);
                sBlobFileName = DornenoGlobal.StripIlligalDirChars(sBlobFileName, string.Empty, null, m_bEnableUnicodeFilenames);

                string sDescription = DornenoGlobal.StripIlligalDirChars(DornenoGlobal.ConvertNullAndTrim(diBlob.ItemDataRow["TEXT1"]), string.Empty, null, m_bEnableUnicodeFilenames);
                string sTitle = sBlobFileName;

                // An empty description adds no " - " suffix, so the title is the file name alone.
                if (sDescription.Length > 0)
                {
                    sTitle += " - " + sDescription;
                }

                lblFileName.Attributes.Add("title", sTitle);

                if (lblFileDesc == null)
                {
                    lblFileName.Text = DornenoGlobal.HtmlEncode(sTitle);
                }
                else
                {
                    lblFileName.Text = DornenoGlobal.HtmlEncode(sBlobFileName);
                    lblFileDesc.Text = DornenoGlobal.HtmlEncode(sDescription);
                    lblFileDesc.Attributes.Add("title", sTitle);
                }

                sFileName = sBlobFileName;
            }

            return sFileName;
        }

        /// <summary>
        /// Wires the click handlers of a row's image, and of its name label when given, from the
        /// open reference, using the viewer popup unless the control is in a popup or on a tablet.
        /// </summary>
        private void SetImageOnClientClick(string sOpenFileRef, string sUrl, int iPageCount, string sFileName, string sFileIconUrl, System.Web.UI.WebControls.Image imgFileIcon, System.Web.UI.WebControls.Label lblFileName, RepeaterItemEventArgs e)
        {
            //Remove "javascript:" from sOpenFileRef as it was applied on thumbnail icon and not shown in popup
            if (sOpenFileRef.StartsWith("javascript:"))
            {
                // Cuts the 11 characters of "javascript:" so the reference can run as inline
                // handler code or be embedded in the viewer call.
                sOpenFileRef = sOpenFileRef.Substring(11);
            }
            else if (CommonShared.IsWebDAVUrl(sOpenFileRef))
            {
                // A WebDAV reference is set as the row hyperlink's target, trying the thumbnail
                // link first and then the icon-list link.
                HyperLink lnkHl = e.Item.FindControl("lnkThumb") as System.Web.UI.WebControls.HyperLink;
                if (lnkHl == null)
                {
                    lnkHl = e.Item.FindControl("lnkFile") as System.Web.UI.WebControls.HyperLink;
                }

                if (lnkHl != null) lnkHl.NavigateUrl = sOpenFileRef;
            }

            if (lblFileName != null)
            {
                lblFileName.Attributes.Add("onclick", sOpenFileRef);
            }

            if (imgFileIcon != null)
            {
                // In a popup or on a tablet a click runs the open reference itself; otherwise it
                // opens showFileViewerPopup with the preview URL, the page count as a quoted
                // string (e.g. '-1'), name, icon URL and the open reference in double quotes, and
                // returns its result.
                string clickFunction = ShowInPopup || m_bTablet ? sOpenFileRef : "return showFileViewerPopup(" + DornenoGlobal.JSEncodeQuoted(sUrl) + ",'" + iPageCount.ToString() + "', " + DornenoGlobal.JSEncodeQuoted(sFileName) + ", " + DornenoGlobal.JSEncodeQuoted(sFileIconUrl) + ", \"" + sOpenFileRef + "\");";
                imgFileIcon.Attributes.Add("onclick", clickFunction);
            }
        }

        /// <summary>
        /// Key of a newly added blob from the query string, set in Page_Load before binding; empty
        /// means no row is highlighted.
        /// </summary>
        private string m_sNewBlobKey = string.Empty;
        /// <summary>
        /// Gives the row element with the given id the "ShowSelected" class when the row's key
        /// matches m_sNewBlobKey, compared ordinally and case-insensitively.
        /// </summary>
        private void SetNewBlobAsSelected(RepeaterItemEventArgs e, string sBlobItemKey, string sParentId)
        {
            if (m_sNewBlobKey.Length > 0 && string.Compare(m_sNewBlobKey, sBlobItemKey, StringComparison.OrdinalIgnoreCase) == 0)
            {
                HtmlGenericControl li = e.Item.FindControl(sParentId) as HtmlGenericControl;
                if (li != null)
                {
                    li.Attributes.Add("class", "ShowSelected");
                }
            }
        }
    }
}
