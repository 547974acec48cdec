/*
 * Code-behind for a user control that shows two scan trees: one bound to the manager's file data
 * source and one to its database data source, with a button bar above them. Page_Init adds the
 * client scripts and sets up the button bar's MRU list and button limit. Page_Load runs only for
 * users who can view scan frame mode. It applies a sort choice posted back by the sort buttons and
 * fills the ScanListManager from the filter field, the user and the "I" query parameter. It then
 * binds both trees, and InitRights and InitButtonBar publish rights, localized strings and
 * settings as page-level JavaScript variables. Exceptions in Page_Load and InitRights are written
 * to Trace and not rethrown, so a failure leaves the control partly rendered instead of breaking
 * the page.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.Office.AddIn;
using Config = Dorneno.DornenoApp.Config;
using System.Web;
using System.Web.UI;
using Dorneno.EvdaBex;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.GaltaNia;

namespace Dorneno.TorraDex
{
    public class ScanTreeView : System.Web.UI.UserControl
    {
        /// <summary>
        /// Field name set as the primary sort field of the database data source before it is bound
        /// to the linked tree.
        /// </summary>
        private const string FILENAMEFIELD = "SUBJECT2";

        /// <summary>
        /// One manager per control instance. Page_Load must set its app, filter, user, item key and
        /// sort order before reading its data sources, and InitRights and InitButtonBar read it
        /// afterwards.
        /// </summary>
        ScanListManager m_slm = new ScanListManager();

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "scanviewer.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.EditForm.js");
            App dornenoApp = Common.DornenoApp;
            dbbScanList.OnBeforeClientClick = "UpdateScanTreeButtonMru";
            dbbScanList.MaxDefaultButtons = dornenoApp.User.MobileAppMaxFormButtons;
            dbbScanList.MRUList = Dorneno.TorraDex.AppStatus.GetScanTreeButtonMRU();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                App dornenoApp = Common.DornenoApp;
                if (dornenoApp.User.CanViewScanFrameMode)
                {
                    m_slm.DornenoApp = dornenoApp;

                    if (this.Page.IsPostBack)
                    {
                        // __EVENTTARGET is the standard ASP.NET postback field naming the control
                        // that posted. The sort buttons are added with IDs SORT_ASC and SORT_DESC,
                        // so a target ending in "SORT_DESC" stores descending before SortOrder is
                        // read below. Any other target, or none (the ?? turns a missing value into
                        // empty), leaves the stored order unchanged.
                        string sTarget = HttpContext.Current.Request.Params["__EVENTTARGET"] ?? string.Empty;
                        if (sTarget.EndsWith("SORT_DESC"))
                        {
                            SortAscending = false;
                        }
                        else if (sTarget.EndsWith("SORT_ASC"))
                        {
                            SortAscending = true;
                        }
                    }
                    // The filter comes from a hidden input, so it carries whatever the client
                    // script last wrote into it.
                    m_slm.DbListFilter = inpRelDocFilter.Value;
                    m_slm.UserKey = m_slm.DornenoApp.User.UserName;
                    string sItemKey = Request.QueryString["I"];
                    // The item key is only overridden when the query string has a non-empty "I".
                    // Otherwise the manager keeps its own value.
                    if (!string.IsNullOrEmpty(sItemKey)) m_slm.ItemKey = sItemKey;
                    m_slm.SortOrder = SortAscending ? ScanListDataSource.enuSortOrder.Ascending : ScanListDataSource.enuSortOrder.Descending;

                    if (m_slm.DornenoApp.User.CanViewScanFrameMode)
                    {
                        dstUnlinked.DataSource = m_slm.FileDataSource;
                        // The no-scans message is shown when the XML data is null, has no root
                        // element, or the root has no child nodes.
                        if (((ScanListDataSource)m_slm.FileDataSource).DataSource != null &&
                            ((ScanListDataSource)m_slm.FileDataSource).DataSource.DocumentElement != null &&
                            ((ScanListDataSource)m_slm.FileDataSource).DataSource.DocumentElement.HasChildNodes)
                        {
                            spanNoScans.Visible = false;
                        }
                        else
                        {
                            spanNoScans.Visible = true;
                            spanNoScans.InnerText = m_slm.DornenoApp.LoadString("SCANTREE_NOSCANS");
                        }
                    }
                    else
                    {
                        dstUnlinked.DataSource = null;
                        dstUnlinkedScanTreeContainerCell.Visible = false;
                    }

                    ((ScanListDataSource)m_slm.DatabaseDataSource).PrimarySortField = FILENAMEFIELD;
                    // PrimarySortField has to be set on the database data source before it is
                    // handed to the linked tree.
                    dstLinked.DataSource = m_slm.DatabaseDataSource;

                    InitRights();
                    InitButtonBar();

                    // Localized strings are passed through JSEncode because they sit inside
                    // single-quoted JavaScript literals. The deep zoom flag, timestamp and refresh
                    // interval are inserted as they are.
                    string jsser = "m_sBusy = '" + DornenoGlobal.JSEncode(m_slm.DornenoApp.LoadString("SCANTREE_BUSY")) + "';\r\n" +
                        "m_sBusyLoading = '" + DornenoGlobal.JSEncode(m_slm.DornenoApp.LoadString("SCANTREE_BUSYLOADING")) + "';\r\n" +
                        "m_sLoadingFailed = '" + DornenoGlobal.JSEncode(m_slm.DornenoApp.LoadString("SCANTREE_LOADINGFAILED")) + "';\r\n" +
                        "m_sConfirmDelete = '" + DornenoGlobal.JSEncode(m_slm.DornenoApp.LoadString("EDITFORM_DELETEMULTIPLE_CONFIRM")) + "';\r\n" +
                        "m_bUsingDeepzoom = " + (Common.IsUsingDeepZoom ? "true" : "false") + ";\r\n" +
                        "m_sTimestamp = '" + DornenoGlobal.TimestampString() + "';\r\n" +
                        "m_sNewScanMessage = '" + DornenoGlobal.JSEncode(dornenoApp.LoadString("SCANTREE_NEWSCAN")) + "';\r\n" +
                        "m_sNewScansMessage = '" + DornenoGlobal.JSEncode(dornenoApp.LoadString("SCANTREE_NEWSCANS")) + "';\r\n" +
                        "m_iRefreshInterval = " + m_slm.DornenoApp.Config.ScanviewerRefreshInterval.ToString() + ";\r\n";
                    // ClientScript registers a given type and key pair once per page, so a second
                    // instance of this control would not add a second "stringresources" block.
                    this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "stringresources", jsser, true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }



        /// <summary>
        /// Stored per user in SCANVIEWER_SORTORDER. Only "DESC", after trimming and upper-casing,
        /// means descending, so a missing, empty or other value reads as ascending. It needs
        /// m_slm.DornenoApp to be set first.
        /// </summary>
        private Boolean SortAscending
        {
            get
            {
                if (DornenoGlobal.ConvertNullAndTrim(m_slm.DornenoApp.User.GetUserVar("SCANVIEWER_SORTORDER")).ToUpper() == "DESC") return false;
                else return true;
            }
            set { m_slm.DornenoApp.User.SetUserVar("SCANVIEWER_SORTORDER", value ? "ASC" : "DESC"); }
        }

        /// <summary>
        /// Emits the rights flags as JavaScript booleans. m_bBulkScanUser comes from
        /// CanViewScanFrameMode, which is true whenever Page_Load reaches this call. If reading a
        /// right throws, the whole block is skipped.
        /// </summary>
        private void InitRights()
        {
            try
            {
                bool mayEdit = m_slm.MayEdit;
                bool mayDeleteFile = m_slm.MayDeleteFile;

                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "seteditrights", String.Format(
                   "m_bHasRights={0}; m_bBulkScanUser={1}; m_bHasDeleteFileRights={2}; m_bDoNotAllowUnlinkFiles={3};",
                   mayEdit ? "true" : "false",
                   m_slm.DornenoApp.User.CanViewScanFrameMode ? "true" : "false",
                   mayDeleteFile ? "true" : "false",
                   m_slm.DornenoApp.Config.DoNotAllowUnlinkFiles ? "true" : "false"
                ), true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns Normal when deep zoom is disabled. Otherwise a user value of "0" gives Normal
        /// and "1" or "2" gives Basic. A null, empty or unknown value such as "5" falls through to
        /// the configured default.
        /// </summary>
        private Config.FileviewerModes GetViewerMode()
        {
            if (!m_slm.DornenoApp.Config.EnableDeepZoom)
            {
                return Config.FileviewerModes.Normal;
            }

            string sViewerMode = m_slm.DornenoApp.User.GetUserVar("SCANVIEWER_VIEWERMODE");
            if (sViewerMode != null && sViewerMode.Length > 0)
            {
                switch (sViewerMode)
                {
                    case "0":
                        return Config.FileviewerModes.Normal;
                    case "1":
                        return Config.FileviewerModes.Basic;
                    case "2": // old setting
                        return Config.FileviewerModes.Basic;
                }
            }
            return m_slm.DornenoApp.Config.FileviewerDefaultMode;
        }

        private void InitButtonBar()
        {
            // when the item or parent item is of type DMDOCUMENT do not allow linking
            bool bParentType = false;
            // The "as IGaltaNiaDocument" cast yields null for an item that is not a document, so
            // bParentType stays false and all buttons are added. The ItemType2 comparison ignores
            // case.
            IGaltaNia oItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_slm.ItemKey, m_slm.DornenoApp, "DOCUMENT") as IGaltaNiaDocument;
            if (oItem != null && String.Compare(oItem.ItemType2, "DMDOCUMENT", true) == 0) bParentType = true;

            Config.FileviewerModes fvm = GetViewerMode();

            // DornenoStyle is true only in the MideTec frameset mode, which also picks the wait
            // image below.
            dbbScanList.DornenoStyle = (m_slm.DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.MideTec);

            // For a DMDOCUMENT item only Unlink and Refresh are added. Link, Merge, Delete, Open
            // File and Link Blob need a different item type.
            if (!bParentType)
            {
                dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_LINKSCANS"), "SLINK", "images/editform/btn_link_disabled.gif", false, string.Empty, "Link_OnClick(); return false;", true, false);
            }
            dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_UNLINK"), "SUNLINK", "images/editform/btn_unlink_disabled.gif", false, string.Empty, "Unlink_OnClick(); return false;", true, false);
            dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_REFRESHSCANS"), "SPROCESSONDEMAND", "images/tlbbtn_refresh-24.gif", false, string.Empty, "Refresh_OnClick(); return false;", true, false);
            if (!bParentType)
            {
                dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_MERGESCANS"), "SMERGE", "images/editform/btn_mergescans_disabled.gif", false, string.Empty, "MergeScans_OnClick(); return false;", true, false);
                dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_DELETE"), "SDELETE", "images/editform/btn_delete_disabled.gif", false, string.Empty, "DeleteScan_OnClick(); return false;", true, false);
                // Add Open File button to this bar also to allow opening file in a popup window (in 'WEB style' mode)
                dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_OPENFILE"), "OPENFILE", "images/editform/btn_openfile.gif", false, string.Empty, string.Empty, true, false);

                // Allow select blobs from external database to link as files when user have the right for this
                if (m_slm.DatabaseDataSource.Item != null && m_slm.DornenoApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.AllowLinkExternalBlob))
                {
                    // The item's key, type and parent are passed through JSEncodeQuoted because
                    // they become string arguments of the client call.
                    dbbScanList.AddButton(m_slm.DornenoApp.LoadString("EDITFORMBUTTON_LINKBLOB"), "LINKBLOB",
                            "images/editform/btn_link_blob.gif", false, string.Empty,
                            "LinkBlob_OnClick(" + DornenoGlobal.JSEncodeQuoted(m_slm.DatabaseDataSource.Item.ItemKey)
                            + "," + DornenoGlobal.JSEncodeQuoted(m_slm.DatabaseDataSource.Item.ItemType)
                            + "," + DornenoGlobal.JSEncodeQuoted(m_slm.DatabaseDataSource.Item.ParentItem) + "); return false;", true, false);
                }
            }

            dbbScanList.AddSeparator();
            // The fourth argument gets SortAscending for the ascending button and its negation for
            // the descending one, so exactly one of the pair receives true. Their "return true;"
            // lets the click post back, and Page_Load then reads it.
            dbbScanList.AddButton(m_slm.DornenoApp.LoadString("SORT_ASC"), "SORT_ASC", "images/scanviewer/btn_sortasc.gif", SortAscending, string.Empty, "return true;", true, false);
            dbbScanList.AddButton(m_slm.DornenoApp.LoadString("SORT_DESC"), "SORT_DESC", "images/scanviewer/btn_sortdesc.gif", !SortAscending, string.Empty, "return true;", true, false);
            dbbScanList.AddSeparator("~/images/pixel.gif");
            // The wait image and busy span get fixed IDs and start hidden, as does their
            // container, so a page script can find them and show them while work is in progress.
            HtmlImage img = new HtmlImage();
            img.ID = "imgWaitIndicator";
            img.Src = (m_slm.DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.MideTec ? "images/wait16buttonbar.gif" : "images/wait16scantree.gif");
            img.Alt = "";
            img.Style.Add(HtmlTextWriterStyle.Visibility,"hidden");
            divShowBusyText.Controls.Add(img);

            HtmlGenericControl spanBusyText = new HtmlGenericControl("span");
            spanBusyText.ID = "spanBusy";
            spanBusyText.Attributes.Add("class", "busytext");
            divShowBusyText.Controls.Add(spanBusyText);

            divShowBusyText.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");

            // Runs EnableButtons() once the page has loaded. It is registered under
            // typeof(ScanTree) rather than this control's type.
            this.Page.ClientScript.RegisterStartupScript(typeof(ScanTree), "InitScanListButtons", "EnableButtons();", true);
        }

        /// <summary>
        /// Controls declared in the .ascx markup. ASP.NET assigns these fields by matching their
        /// IDs.
        /// </summary>
        protected HtmlInputHidden inpScansourceTimestamp;
        /// <summary>
        /// Its value becomes the manager's DbListFilter on every load.
        /// </summary>
        protected HtmlInputHidden inpRelDocFilter;
        protected DornenoButtonBar dbbScanList;

        /// <summary>
        /// Hidden in Page_Load's else branch, when the unlinked tree gets no data source.
        /// </summary>
        protected HtmlTableCell dstUnlinkedScanTreeContainerCell;
        protected HtmlGenericControl spanNoScans;
        /// <summary>
        /// Bound to the manager's FileDataSource.
        /// </summary>
        protected DornenoScanTree dstUnlinked;


        protected HtmlTableCell dstLinkedScanTreeContainerCell;

        /// <summary>
        /// Bound to the manager's DatabaseDataSource, sorted on FILENAMEFIELD.
        /// </summary>
        protected DornenoScanTree dstLinked;
        protected HtmlGenericControl divShowBusyText;
    }
}
