/*
 * Builds a page that lists pending workflow items for one container (a user's or a role's activity
 * book) and lets the viewer switch containers and filters. OnPreInit picks the master page and
 * scripts, Page_Init configures the list control dbtList, and Page_Load dispatches postback
 * targets, rebuilds the user menu from the book XML under "AB_ROOT" and then rebuilds both filter
 * menus. State is carried in SelectedUserKey, a persisted "bookkey" or "bookkey|UR" string from
 * which UserKey and IsUserRole are derived. ResetListPropertiesForWorkItems may change
 * m_sChildType, so it must run before dbtList.ItemType is assigned from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.SydaFen
{
    public partial class PendingItems : DornenoBasePage
    {
        #region Member variables

        /// <summary>
        /// Item type given to dbtList; ResetListPropertiesForWorkItems switches it to "DOCUMENT" or
        /// "FOLDER" for work item books, and it starts from this default again on every request.
        /// </summary>
        private string m_sChildType = "WORKFLOWLINKINSTANCE";
        /// <summary>
        /// Book key whose menu entry AddMenuItems marks as selected; RenderActivityParentBooks sets
        /// it before the menus are built, either to a sub-book UserKey or to the saved BOOKFILTER
        /// status.
        /// </summary>
        private string m_sCharFilteredBook = string.Empty;

        /// <summary>
        /// Set by AddUserInUserMenu when a menu entry matches UserKey; Page_Load reads it after
        /// RenderUserList to decide whether to fall back to the viewer's own active book.
        /// </summary>
        private bool m_bSelectedUserKeyExists = false;
        /// <summary>
        /// Backing field for SelectedUserKey; empty means the getter has not loaded a value yet in
        /// this request.
        /// </summary>
        private string m_sSelectedUserKey = string.Empty;

        #endregion

        #region Protected methods

        protected void Page_Init(object sender, EventArgs e)
        {
            #region Booktable Initialization
            // Tablet layout shows a 10 row by 4 column grid; otherwise 20 rows with the default
            // column count.
            if (DornenoApp.User.CanViewTabletUI)
            {
                dbtList.MaxRows = 10;
                dbtList.MaxColumns = 4;
            }
            else
            {
                dbtList.MaxRows = 20;
            }
            dbtList.ShowTitle = dbtList.PaginationAboveList;
            dbtList.ShownInListBody = false;
            dbtList.ResizeColumns = true;
            dbtList.DisplayMode = DornenoBookTable.ListDisplayMode.ListWithThumbnails;
            dbtList.ShowActivityDueTermDays = true;
            dbtList.ShowActionsDropdown = true;
            // The MARK column is hidden from the list even though HandleActivity still reads MARK
            // from the item's data row.
            dbtList.HideListFields = "MARK";
            #endregion

            #region Pendingitems Container Initialization
            // The expand and collapse buttons exist only in the tablet layout, where the left
            // column starts hidden.
            bool isTabletUI = DornenoApp.User.CanViewTabletUI;
            divExpand.Visible = isTabletUI;
            divCollapse.Visible = isTabletUI;
            if (isTabletUI)
            {
                leftcol.Style[HtmlTextWriterStyle.Display] = "none";
            }
            #endregion
        }

        protected override void OnPreInit(EventArgs e)
        {
            //PendingItems is also offered as InboxApp to end-users (who do not have the Web interface) for checking their proposals
            //in that case we cannot evaluate the UserAgent of the request in the Common.SetWaplMasterPage
            //Check instead on whether the end-user is allowed to use SPA or check and redirect the user to the App (PendingItems)
            if (Common.DornenoApp.Config.IsSpaAllowed(Common.DornenoApp.User.UserName))
            {
                // The master page is chosen here because ASP.NET only accepts a master page change
                // during PreInit; base.OnPreInit runs after the script includes.
                Common.SetWaplMasterPage(this, typeof(DornenoSpaMaster));
            }
            else
            {
                Common.SetWaplMasterPage(this, typeof(DornenoMaster53));
            }
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "aspx.pendingitems.js");
            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // Default header name; AddUserInUserMenu overwrites it later in this request
                    // for the menu entry that matches UserKey.
                    lblUser.Text = DornenoGlobal.HtmlEncode(DornenoApp.User.FullName);
                    dbtList.ClearFilter(false);
                    string sPendingItemContainer = UserKey;
                    // When the saved key is a sub-book such as "AB_HANDLED_X", the list keeps
                    // showing that sub-book while hdnParentKey gets the parent "AB_ACTIVE_X" used
                    // to build the menus.
                    if (IsUserActivityRootBookKey(sPendingItemContainer))
                    {
                        ResetListPropertiesForWorkItems(sPendingItemContainer);
                        sPendingItemContainer = ReplaceUserBookPrefix(sPendingItemContainer);
                    }
                    hdnParentKey.Value = sPendingItemContainer;
                    dbtList.BookKey = UserKey;
                    dbtList.ItemType = m_sChildType;
                }
                else
                {
                    // Runs before RenderUserList so that a user menu click has already changed
                    // SelectedUserKey when the menu highlights its selected entry.
                    ProcessPagePostback();
                }
                RenderUserList();
                // No menu entry matched the saved key, so the page resets to the viewer's own
                // book, e.g. "AB_ROOT_X" becomes "AB_ACTIVE_X", and the setter persists it.
                if (!IsPostBack && !m_bSelectedUserKeyExists)
                {
                    hdnParentKey.Value = SelectedUserKey = DornenoApp.User.ActBookKey().Replace("_ROOT_", "_ACTIVE_");
                    dbtList.BookKey = UserKey;
                    dbtList.ItemType = m_sChildType;
                }

                // Both filter menus are built from the parent container in hdnParentKey, not from
                // the sub-book the list may be showing.
                RenderActivityParentBooks(hdnParentKey.Value);
                dbtList.ShowOpenFile = true;
                lblDescription.InnerText = DornenoApp.LoadString("PENDINGITEM_MORE_FILTERS");
                SetPendingItemExplorerText();
                if (IsPostBack == true)
                {
                    // On postbacks the update panel is refreshed explicitly so the rebuilt menus
                    // and list reach the client.
                    upMain.Update();
                }

                if (!DornenoApp.User.CanViewTabletUI)
                {
                    divCurrentUser.Style.Add("padding-left", "40px !important");
                    divCurrentUser.Style.Add("position", "absolute");
                }
            }
            catch (Exception ex)
            {
                // Any failure is traced and swallowed, so the page renders with whatever state was
                // set before the exception.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private string ReplaceUserBookPrefix(string sSelectedUserKey)
        {
            // Only keys with a sub-book prefix are rewritten to "AB_ACTIVE" with the suffix kept,
            // e.g. "AB_WKFOLDER_X" becomes "AB_ACTIVE_X"; "AB_ROOT_X" and "AB_ACTIVE_X" pass
            // through unchanged.
            if (sSelectedUserKey.StartsWith("AB_") && !sSelectedUserKey.StartsWith("AB_ACTIVE"))
            {
                sSelectedUserKey = sSelectedUserKey.Replace("AB_HANDLED", "AB_ACTIVE");
                sSelectedUserKey = sSelectedUserKey.Replace("AB_INACTIVE", "AB_ACTIVE");
                sSelectedUserKey = sSelectedUserKey.Replace("AB_FORWARDED", "AB_ACTIVE");
                sSelectedUserKey = sSelectedUserKey.Replace("AB_WKDOCUMENT", "AB_ACTIVE");
                sSelectedUserKey = sSelectedUserKey.Replace("AB_WKFOLDER", "AB_ACTIVE");
                sSelectedUserKey = sSelectedUserKey.Replace("AB_ASSIGN", "AB_ACTIVE");
            }

            return sSelectedUserKey;
        }

        private void SetPendingItemExplorerText()
        {
            try
            {
                // Only the tablet layout shows the "name [filter]" header.
                if (DornenoApp.User.CanViewTabletUI)
                {
                    // Without a selected main filter the label comes from a resource named after
                    // UserKey, e.g. "AB_HANDLED_X" gives "PENDINGITEM_MENU_HANDLED".
                    string bookFilter = mnuFilter.SelectedItem == null ? DornenoApp.LoadString("PENDINGITEM_MENU_" + GetMoreFilterString(UserKey)) : mnuFilter.SelectedItem.Text;
                    divPendingItemExplorer.InnerText = string.Format("{0} [{1}]", lblUser.Text, bookFilter);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        private void ProcessPagePostback()
        {
            // ASP.NET's standard postback fields carry the control that raised the postback and
            // its argument.
            string code = Request.Params["__EVENTTARGET"];
            string value = Request.Params["__EVENTARGUMENT"];
            if (code != null)
            {
                if (code.StartsWith("pnlUserMenuItem_"))
                {
                    string sUserName = value;
                    // The rest of the target is the book key, optionally prefixed with "UR_" for a
                    // role as set by CreatePendingItemContainerRow; the argument carries the
                    // display name.
                    string sUserBookKey = code.Substring("pnlUserMenuItem_".Length);
                    bool bUserRole = sUserBookKey.StartsWith("UR_");
                    if (bUserRole)
                    {
                        sUserBookKey = sUserBookKey.Substring("UR_".Length);
                    }
                    // The viewer must have access to the requested container; otherwise the
                    // response ends with HTTP 403 and nothing else is processed.
                    if (!CommonShared.PendingItemContainerIsAccessible(sUserBookKey, DornenoApp))
                    {
                        Response.Clear();
                        Response.StatusCode = (int)System.Net.HttpStatusCode.Forbidden;
                        Response.End();
                        return;
                    }
                    HandleUserMenuItemClick(sUserBookKey, sUserName, bUserRole);
                }

                // The prefix is matched anywhere in the target, not only at its start, and the
                // item key is everything after it; an empty key is ignored.
                int iPos = code.IndexOf("btnHandle_");
                if (iPos > -1)
                {
                    string key = code.Substring((iPos + "btnHandle_".Length));
                    if (key.Length > 0)
                    {
                        HandleActivity(key);
                    }
                }

                iPos = code.IndexOf("btnCheckIn_");
                if (iPos > -1)
                {
                    string key = code.Substring((iPos + "btnCheckIn_".Length));
                    if (key.Length > 0)
                    {
                        CheckInItem(key);
                    }
                }

                // Menu clicks are left alone here because their event handlers run after Page_Load
                // and set the list themselves; other postbacks rebind the list to UserKey and
                // reapply the work item settings, since m_sChildType starts from its default on
                // each request.
                if ((code.IndexOf("mnuFilter") < 0) && (code.IndexOf("mnuMoreFilter") < 0) && (code.IndexOf("pnlUserMenuItem_") < 0) && UserKey.Length > 0)
                {
                    dbtList.BookKey = this.UserKey;
                    ResetListPropertiesForWorkItems(this.UserKey);
                    dbtList.ItemType = m_sChildType;
                }
            }
        }

        private void CheckInItem(string sValue)
        {
            try
            {
                if (sValue.Length > 0)
                {
                    // The key is resolved through the item factory; a missing item or one that no
                    // longer exists is skipped silently.
                    IGaltaNia item = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sValue, DornenoApp);
                    if ((item != null) && item.Exists)
                    {
                        // The check-in/out status is updated with false; errors are only traced.
                        item.UpdateCheckInOutStatus(false);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void HandleActivity(string sItemKey)
        {
            try
            {
                if (sItemKey.Length > 0)
                {
                    // The key must resolve to a workflow link instance; any other item type leaves
                    // iTem null and the call that follows fails into the catch.
                    IGaltaNiaWFLinkInstance iTem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp) as IGaltaNiaWFLinkInstance;

                    string sMarkField = DornenoGlobal.ConvertNullAndTrim(iTem.ItemDataRow["MARK"]);
                    string sStatus = DornenoApp.WorkFlow.TranslateStatus(sMarkField);

                    // 1. check if not already handled by someone else
                    // 2. in case of decision message: check if the enduser already made a decision
                    // 3. in case of comment message: check if the enduser already left a comment
                    if (string.Compare("Afgehandeld", sStatus, true) != 0)
                    {
                        // The data row is updated and committed together, and only when both the
                        // status check and this decision check pass.
                        if (iTem.LinkInstanceType != Dorneno.DornenoApp.WorkFlow.LinkType.Decision || (iTem as IGaltaNiaDecisionLinkInstance).DecisionType == LinkDecisionType.Validative || DornenoGlobal.ConvertNullAndTrim(iTem.ItemDataRow["TEXT5"]).Length != 0)
                        {
                            iTem.UpdateItemDataRowForHandling();
                            iTem.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void RenderUserList()
        {
            StringBuilder builder = new StringBuilder();
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                // The book XML has a BOOKS root with one BOOK element per container, each carrying
                // ITEM_KEY, TEXT1 and IMAGEURL attributes.
                Common.GetBooksAsXml("AB_ROOT", ref builder);
                xmlDocument.LoadXml(builder.ToString());
                XmlNode node = xmlDocument.ChildNodes[0];
                if (node != null)
                {
                    string sUserName = string.Empty;
                    string sUserKey = string.Empty;

                    string sCurrentUser = "AB_ROOT_" + DornenoApp.User.UserName;
                    // The viewer's own book is looked up first so it always heads the menu;
                    // XPathLiteral quotes the key so quotes in a user name cannot break the query.
                    XmlNode currentUserNode = node.SelectSingleNode(string.Format(@"/BOOKS/BOOK[@ITEM_KEY={0}]", XPathLiteral(sCurrentUser)));
                    if (currentUserNode != null)
                    {
                        sUserName = DornenoGlobal.ConvertNullAndTrim(currentUserNode.Attributes["TEXT1"].Value);
                        // Menu keys point at the active book rather than the root book, e.g.
                        // "AB_ROOT_X" becomes "AB_ACTIVE_X".
                        sUserKey = DornenoGlobal.ConvertNullAndTrim(currentUserNode.Attributes["ITEM_KEY"].Value).Replace("AB_ROOT", "AB_ACTIVE");
                        AddUserInUserMenu(sUserName, sUserKey, false);
                    }

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        // The viewer's own entry is skipped here so it is not listed twice; the
                        // comparison is exact and case-sensitive.
                        if (childnode.Attributes["ITEM_KEY"].Value != sCurrentUser)
                        {
                            sUserName = DornenoGlobal.ConvertNullAndTrim(childnode.Attributes["TEXT1"].Value);
                            string imageuri = DornenoGlobal.ConvertNullAndTrim(childnode.Attributes["IMAGEURL"].Value);
                            // A book counts as a role when its image URL ends with one of the two
                            // role icon names, compared without regard to case.
                            bool bUserRole = imageuri.EndsWith("userroles.gif", StringComparison.InvariantCultureIgnoreCase) || imageuri.EndsWith("b_userroles.png", StringComparison.InvariantCultureIgnoreCase);
                            sUserKey = DornenoGlobal.ConvertNullAndTrim(childnode.Attributes["ITEM_KEY"].Value).Replace("AB_ROOT", "AB_ACTIVE");
                            AddUserInUserMenu(sUserName, sUserKey, bUserRole);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A BOOK element without one of the read attributes throws here, and the entries
                // added before it stay in the menu.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private static string XPathLiteral(string sValue)
        {
            // Returns an XPath string literal: single quotes if the value has none, else double
            // quotes if it has none, else a concat that splices quotes in, e.g. a'b"c becomes
            // concat('a',"'",'b"c').
            if (sValue.IndexOf('\'') < 0)
            {
                return "'" + sValue + "'";
            }
            if (sValue.IndexOf('"') < 0)
            {
                return "\"" + sValue + "\"";
            }
            return "concat('" + sValue.Replace("'", "',\"'\",'") + "')";
        }

        private void AddUserInUserMenu(string sUserName, string sItemKey, bool bUserRole)
        {
            try
            {
                // Entries with an empty name or key are not added.
                if (sUserName.Length > 0 && sItemKey.Length > 0)
                {
                    #region TFS18490 fix data
                    // A " []" after the first character is removed from the name, and for a user
                    // (not a role) the cleaned name is written back to TEXT1 of the matching
                    // "AB_ROOT_" book, with a warning traced.
                    if (sUserName.IndexOf(" []") > 0)
                    {
                        sUserName = sUserName.Replace(" []", string.Empty);
                        if (!bUserRole && sItemKey.StartsWith("AB_ACTIVE_"))
                        {
                            string corruptedRootKey = sItemKey.Replace("AB_ACTIVE_", "AB_ROOT_");
                            DornenoApp.Item.UpdateItemField(corruptedRootKey, "TEXT1", sUserName);
                            System.Diagnostics.Trace.WriteLine(string.Format("Corrected user name in '{0}' to '{1}'", corruptedRootKey, sUserName), "WARNING");
                        }
                    }
                    #endregion
                    Panel pnlUserMenuItem = new Panel();
                    int itemCount = -1;

                    // UserKey is normalized to its parent active book so that a selected sub-book
                    // still highlights its owner's entry.
                    string sMongoCompareTuneUserKey = UserKey;
                    if (IsUserActivityRootBookKey(sMongoCompareTuneUserKey))
                    {
                        sMongoCompareTuneUserKey = ReplaceUserBookPrefix(sMongoCompareTuneUserKey);
                    }

                    // The match is case-insensitive; a match marks the entry selected, fills the
                    // header label and image, and reads its pending count from the cache.
                    if (string.Compare(sItemKey, sMongoCompareTuneUserKey, true) == 0)
                    {
                        m_bSelectedUserKeyExists = true;
                        pnlUserMenuItem.CssClass = "newbuttonmenuitem newbuttonmenuitemselected";
                        lblUser.Text = DornenoGlobal.HtmlEncode(sUserName);
                        lblUser.ToolTip = DornenoGlobal.HtmlAttributeEncode(sUserName);
                        LoadUserImage(dui, sItemKey, bUserRole);

                        dui.ToolTip = DornenoGlobal.HtmlAttributeEncode(sUserName);
                        itemCount = CommonShared.GetPendingItemCountFromCache(sItemKey, false);
                    }
                    else
                    {
                        pnlUserMenuItem.CssClass = "newbuttonmenuitem";
                    }

                    // Entries that do not match keep itemCount at -1, which makes
                    // CreatePendingItemContainerRow show a wait image instead of a count.
                    CreatePendingItemContainerRow(pnlUserMenuItem, sItemKey, sUserName, bUserRole, itemCount);
                    pnlUserMenu.Controls.Add(pnlUserMenuItem);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Create a pending item container.
        /// </summary>
        private void CreatePendingItemContainerRow(Panel pnlUserMenuItem, string sItemKey, string sUserName, bool bUserRole, int iActiveCount)
        {
            try
            {
                // Returns without adding anything when the panel, key or name is missing.
                if (pnlUserMenuItem != null && !String.IsNullOrEmpty(sItemKey) && !String.IsNullOrEmpty(sUserName))
                {
                    // The "UR_" prefix in the panel ID is how a role travels back to
                    // ProcessPagePostback, which strips it off again.
                    string clientSafeItemkey = ((bUserRole) ? "UR_" : string.Empty) + sItemKey;
                    pnlUserMenuItem.ID = "pnlUserMenuItem_" + clientSafeItemkey;

                    DornenoUserImage duiPendingItemContainerButton = CommonShared.InitWaplUserControl<DornenoUserImage>(Page);
                    LoadUserImage(duiPendingItemContainerButton, sItemKey, bUserRole);
                    pnlUserMenuItem.Controls.Add(duiPendingItemContainerButton);

                    HtmlGenericControl divUserNameMenuItem = new HtmlGenericControl("div");
                    divUserNameMenuItem.ID = "divUserMenuItem_" + clientSafeItemkey;
                    divUserNameMenuItem.Attributes.Add("class", "pendingItemContainerName");
                    // Names longer than 25 characters are cut to 23 characters plus "...".
                    divUserNameMenuItem.InnerText = Ellipsis(sUserName, 25);
                    divUserNameMenuItem.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(sUserName));

                    HtmlGenericControl divActiveCountContainer = new HtmlGenericControl("div");
                    divActiveCountContainer.ID = "divActiveCount_" + clientSafeItemkey;

                    // A count of zero or more is shown as "(n)"; a negative count shows the wait
                    // image.
                    if (iActiveCount >= 0)
                    {
                        Label lblActiveCount = new Label();
                        lblActiveCount.ID = "lblActiveCount_" + sItemKey;
                        lblActiveCount.Text = DornenoGlobal.HtmlEncode("(" + iActiveCount.ToString() + ")");
                        lblActiveCount.ToolTip = DornenoGlobal.HtmlAttributeEncode(iActiveCount.ToString());
                        lblActiveCount.CssClass = "activeCount";
                        divActiveCountContainer.Controls.Add(lblActiveCount);
                    }
                    else
                    {
                        Image imgWait = new Image();
                        imgWait.ID = "imgWait_" + sItemKey;
                        imgWait.ImageUrl = string.Format(@"images/waitpending.gif");
                        // A static client ID keeps the rendered ID exactly "imgWait_" plus the
                        // key, without naming container prefixes.
                        imgWait.ClientIDMode = ClientIDMode.Static;
                        imgWait.CssClass = "activeCountWaitImage";
                        divActiveCountContainer.Controls.Add(imgWait);
                    }
                    pnlUserMenuItem.Controls.Add(divActiveCountContainer);
                    pnlUserMenuItem.Controls.Add(divUserNameMenuItem);
                    // The click passes the panel ID and the name, the same pair
                    // ProcessPagePostback reads from __EVENTTARGET and __EVENTARGUMENT.
                    pnlUserMenuItem.Attributes.Add("onclick", string.Format("PendingItemsPostBack({0},{1})", DornenoGlobal.JSEncodeQuoted(pnlUserMenuItem.ID), DornenoGlobal.JSEncodeQuoted(sUserName)));
                    duiPendingItemContainerButton.ToolTip = DornenoGlobal.HtmlAttributeEncode(sUserName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private string Ellipsis(string sButtonValue, int iMaxLength)
        {
            // The result is one character longer than iMaxLength: 25 gives 23 characters plus
            // three dots; a value is returned unchanged when iMaxLength is 2 or less.
            if (sButtonValue.Length > iMaxLength && iMaxLength > 2)
            {
                sButtonValue = sButtonValue.Substring(0, iMaxLength - 2) + "...";
            }
            return sButtonValue;
        }

        private void LoadUserImage(DornenoUserImage duiCurrent, string sItemKey, bool bUserRole)
        {
            if (sItemKey.IndexOf('_') > 0)
            {
                // The first two underscore segments are dropped and the rest is kept whole, e.g.
                // "AB_ACTIVE_a_b" gives "a_b"; keys with fewer than three parts keep their full
                // value.
                string[] itemKey = sItemKey.Split(@"_".ToCharArray(), 3);
                if (itemKey.Length == 3)
                {
                    sItemKey = itemKey[2];
                }
            }

            // Each call gives the image a new GUID ID, so dui and every menu image get distinct
            // IDs on each request.
            duiCurrent.ID = Guid.NewGuid().ToString("D");
            duiCurrent.Identifier = sItemKey;
            duiCurrent.ImageType = (bUserRole) ? DornenoUserImage.MiraTixType.SystemRole : DornenoUserImage.MiraTixType.User;
        }

        private void RenderActivityParentBooks(string sPendingItemContainer)
        {
            try
            {
                string[] saBooks = null;

                // When UserKey is itself a sub-book, that sub-book becomes the filter that appears
                // selected.
                bool bUserNewBookKey = IsUserActivityRootBookKey(UserKey);

                if (bUserNewBookKey)
                {
                    m_sCharFilteredBook = UserKey;
                }

                if (IsUserActivityRootBookKey(sPendingItemContainer))
                {
                    // Drops "AB_" and the next segment, e.g. "AB_HANDLED_X" becomes "HANDLED_X",
                    // then "X", then "AB_ACTIVE_X".
                    string itemKeyIdentifier = sPendingItemContainer.Substring(3);
                    itemKeyIdentifier = itemKeyIdentifier.Substring(itemKeyIdentifier.IndexOf('_') + 1);
                    sPendingItemContainer = "AB_ACTIVE_" + itemKeyIdentifier; ;
                }

                // Reset book count, cached book count can be outdated since we
                // might have posted or handled activities in the mean time.
                CommonWeb.ResetActionBookCount(DornenoApp, sPendingItemContainer);

                // Each returned entry has the "key|label" form that AddMenuItems parses.
                saBooks = DornenoApp.Item.GetActivityParentBooks(sPendingItemContainer);
                if (!bUserNewBookKey)
                {
                    // Without a sub-book selection, the saved BOOKFILTER status chooses the
                    // selected entry, defaulting to "ALL"; it must be set before AddMenuItems
                    // marks the selection.
                    m_sCharFilteredBook = DornenoApp.User.GetAppStatus(sPendingItemContainer, 1, "BOOKFILTER", "ALL");
                }

                AddMenuItems(saBooks, mnuFilter);

                if (!IsUserRole && sPendingItemContainer.StartsWith("AB_ACTIVE_"))
                {
                    MenuItem itemAssignToUser = new MenuItem();
                    itemAssignToUser.Text = DornenoGlobal.HtmlEncode(DornenoApp.LoadString("PENDINGITEM_MENU_ASSIGNEDTOUSER"));
                    itemAssignToUser.Value = "AB_ASSIGN_" + sPendingItemContainer.Substring("AB_ACTIVE_".Length);
                    itemAssignToUser.ToolTip = DornenoApp.LoadString("PENDINGITEM_MENU_ASSIGNEDTOUSERTOOLTIP");
                    itemAssignToUser.Selected = string.Compare(m_sCharFilteredBook, itemAssignToUser.Value, true) == 0;
                    // The assigned-to-user entry goes in second place, which requires mnuFilter to
                    // already hold at least one item; otherwise the exception ends the method in
                    // the catch before mnuMoreFilter is built.
                    mnuFilter.Items.AddAt(1, itemAssignToUser);
                }

                // Five slots are filled by position; unfilled slots stay null and AddMenuItems
                // skips them, so containers that are not "AB_ACTIVE_" get an empty more-filters
                // menu.
                saBooks = new string[5];
                if (sPendingItemContainer.StartsWith("AB_ACTIVE_"))
                {
                    string identifier = sPendingItemContainer.Substring("AB_ACTIVE_".Length);
                    saBooks[0] = string.Format("{0}{1}|{2}", "AB_INACTIVE_", identifier, DornenoApp.LoadString("PENDINGITEM_MENU_INACTIVE"));
                    saBooks[1] = string.Format("{0}{1}|{2}", "AB_HANDLED_", identifier, DornenoApp.LoadString("PENDINGITEM_MENU_HANDLED"));
                    saBooks[2] = string.Format("{0}{1}|{2}", "AB_FORWARDED_", identifier, DornenoApp.LoadString("PENDINGITEM_MENU_FORWARDED"));

                    // The two work item books are offered only with the check-in/out right and
                    // only for users, not roles.
                    if (DornenoApp.User.CheckInOrCheckOutButtonRight(DornenoUser.DornenoActionButtonRights.CheckInOrCheckOut) && !IsUserRole)
                    {
                        saBooks[3] = string.Format("{0}{1}|{2}", "AB_WKDOCUMENT_", identifier, DornenoApp.LoadString("PENDINGITEM_MENU_WKDOCUMENTS"));
                        saBooks[4] = string.Format("{0}{1}|{2}", "AB_WKFOLDER_", identifier, DornenoApp.LoadString("PENDINGITEM_MENU_WKFOLDERS"));
                    }
                }
                AddMenuItems(saBooks, mnuMoreFilter);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private bool IsUserActivityRootBookKey(string sBookKey)
        {
            // True for the six sub-book prefixes and false for "AB_ACTIVE" and "AB_ROOT"; the
            // check is case-sensitive.
            if (sBookKey.StartsWith("AB_HANDLED") ||
                sBookKey.StartsWith("AB_INACTIVE") ||
                sBookKey.StartsWith("AB_FORWARDED") ||
                sBookKey.StartsWith("AB_WKDOCUMENT") ||
                sBookKey.StartsWith("AB_WKFOLDER") ||
                sBookKey.StartsWith("AB_ASSIGN"))
            {
                return true;
            }
            return false;
        }

        private string GetMoreFilterString(string sBookKey)
        {
            string sFilterString = string.Empty;
            try
            {
                // Removes every "AB_" and keeps the text before the next underscore, e.g.
                // "AB_WKDOCUMENT_X" gives "WKDOCUMENT", which is then pluralized to match the
                // resource names.
                sBookKey = sBookKey.Replace("AB_", "");
                int iPos = sBookKey.IndexOf("_");
                // A key without an underscore after the removal makes Substring throw, and an
                // empty string is returned.
                sFilterString = sBookKey.Substring(0, iPos);

                if (string.Compare(sFilterString, "WKDOCUMENT", true) == 0)
                {
                    sFilterString = "WKDOCUMENTS";
                }
                else if (string.Compare(sFilterString, "WKFOLDER", true) == 0)
                {
                    sFilterString = "WKFOLDERS";
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sFilterString;
        }

        private void AddMenuItems(string[] saBooks, Menu mnuFilter)
        {
            try
            {
                if (mnuFilter != null)
                {
                    // The menu is cleared first because it is rebuilt on every request.
                    mnuFilter.Items.Clear();
                    if (saBooks != null && saBooks.Length > 0)
                    {
                        string[] saValue = null;
                        foreach (string sValue in saBooks)
                        {
                            if (sValue != null && sValue.Length > 0)
                            {
                                // An entry without a '|' throws on the label index, which ends the
                                // loop in the catch and keeps the items added so far.
                                saValue = sValue.Split(new char[] { '|' });
                                MenuItem iTem = new MenuItem(DornenoGlobal.HtmlEncode(saValue[1]), saValue[0]);
                                iTem.ToolTip = DornenoGlobal.HtmlAttributeEncode(saValue[1]);
                                // The selected entry also sets the more-filters panel: expanded
                                // when the selection is a sub-book, collapsed otherwise.
                                if (string.Compare(m_sCharFilteredBook, iTem.Value, true) == 0)
                                {
                                    iTem.Selected = true;
                                    if (IsUserActivityRootBookKey(m_sCharFilteredBook))
                                    {
                                        cpHeader.Collapsed = false;
                                    }
                                    else
                                    {
                                        cpHeader.Collapsed = true;
                                    }
                                }
                                mnuFilter.Items.Add(iTem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        protected void HandleUserMenuItemClick(string sUserBookKey, string sUserName, bool bUserRole)
        {
            lblUser.Text = DornenoGlobal.HtmlEncode(sUserName);
            lblUser.ToolTip = DornenoGlobal.HtmlAttributeEncode(sUserName);
            hdnParentKey.Value = sUserBookKey;
            // A role selection is saved as "key|UR", which is how UserKey and IsUserRole later
            // recover the key and the role flag.
            SelectedUserKey = hdnParentKey.Value + (bUserRole ? "|UR" : "");
            dbtList.BookKey = this.hdnParentKey.Value;
            dbtList.ItemType = m_sChildType;
            dbtList.ClearFilter(false);
        }

        private void ResetUserMenuSelectionStyle()
        {
            // Every user menu panel, found by its ID prefix, goes back to the unselected style.
            foreach (Control control in pnlUserMenu.Controls)
            {
                if (control.ID != null && control.ID.IndexOf("pnlUserMenuItem_") >= 0)
                {
                    ((Panel)control).CssClass = "newbuttonmenuitem";
                }
            }
        }

        protected void mnuMoreFilter_MenuItemClick(object sender, MenuEventArgs e)
        {
            try
            {
                MenuItem iTem = e.Item;
                string value = iTem.Value;

                // Work item settings must be applied before ItemType is read from m_sChildType.
                ResetListPropertiesForWorkItems(value);

                dbtList.BookKey = value;
                dbtList.ItemType = m_sChildType;

                if (SelectedUserKey.Length > 0)
                {
                    // Keeps the "|UR" role suffix of the previous selection, so switching sub-book
                    // keeps the role flag.
                    string[] parts = SelectedUserKey.Split('|');
                    if (parts.Length > 1)
                    {
                        value += "|" + parts[1];
                    }
                }
                SelectedUserKey = value;

                if (mnuFilter.SelectedItem != null)
                {
                    // The main filter is deselected first so SetPendingItemExplorerText derives
                    // its label from the new sub-book key.
                    mnuFilter.SelectedItem.Selected = false;
                }
                SetPendingItemExplorerText();
                string script = DornenoApp.Config.GetTrackEventScript("PendingItemContainerSwitch", value);
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "TrackContainerChange", script, true);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private void ResetListPropertiesForWorkItems(string sBookKey)
        {
            // Only "AB_WKDOCUMENT" and "AB_WKFOLDER" keys change anything; due days are hidden,
            // rows get their own click handler, and the item type becomes DOCUMENT or FOLDER;
            // other keys leave the settings as they are.
            if (sBookKey.Contains("AB_WKDOCUMENT") || sBookKey.Contains("AB_WKFOLDER"))
            {
                dbtList.ShowActivityDueTermDays = false;
                dbtList.OnRowClick = "onWorkItemClick(%1, %2)";
                if (sBookKey.Contains("AB_WKDOCUMENT"))
                {
                    m_sChildType = "DOCUMENT";
                }
                if (sBookKey.Contains("AB_WKFOLDER"))
                {
                    m_sChildType = "FOLDER";
                }
            }
        }

        protected void mnuFilter_MenuItemClick(object sender, MenuEventArgs e)
        {
            try
            {
                // The viewer must have access to the parent container; otherwise the response ends
                // with HTTP 403.
                if (!CommonShared.PendingItemContainerIsAccessible(hdnParentKey.Value, DornenoApp))
                {
                    Response.Clear();
                    Response.StatusCode = (int)System.Net.HttpStatusCode.Forbidden;
                    Response.End();
                    return;
                }

                MenuItem iTem = e.Item;
                string sValue = iTem.Value;
                string sBookKey = hdnParentKey.Value;
                // Only the assigned-to-user entry is a book of its own; for other entries the list
                // stays on the parent container and the value is kept as its BOOKFILTER status.
                if (iTem.Value.StartsWith("AB_ASSIGN"))
                {
                    sBookKey = iTem.Value;
                }
                dbtList.BookKey = sBookKey;
                dbtList.ItemType = m_sChildType;

                string sSelectedKey = sBookKey;
                if (SelectedUserKey.Length > 0)
                {
                    string[] parts = SelectedUserKey.Split('|');
                    if (parts.Length > 1)
                    {
                        sSelectedKey += "|" + parts[1];
                    }
                }
                SelectedUserKey = sSelectedKey;

                // The filter is saved, the list filter cleared and a tracking script registered
                // only when the value differs from the saved status; the comparison is
                // case-sensitive.
                if (string.Compare(DornenoApp.User.GetAppStatus(sBookKey, 1, "BOOKFILTER", "ALL"), sValue) != 0)
                {
                    DornenoApp.User.SetAppStatus(sBookKey, 1, "BOOKFILTER", sValue);
                    dbtList.ClearFilter(true);
                    string script = DornenoApp.Config.GetTrackEventScript("PendingItemMenuClick", sValue);
                    if (script.Length > 0)
                    {
                        Page.ClientScript.RegisterClientScriptBlock(GetType(), "TrackMenuChange", script, true);
                    }
                }

                SetPendingItemExplorerText();
                if (mnuMoreFilter.SelectedItem != null)
                {
                    mnuMoreFilter.SelectedItem.Selected = false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #endregion

        #region Properties
        public string SelectedUserKey
        {
            get
            {
                // Loaded lazily: first from CommonShared.GetUserItemKey, then from the viewer's
                // own book with "_ROOT_" replaced by "_ACTIVE_", so the getter never returns empty
                // when either source has a value.
                if (m_sSelectedUserKey.Length == 0)
                {
                    m_sSelectedUserKey = CommonShared.GetUserItemKey();
                }

                if (m_sSelectedUserKey.Length == 0)
                {
                    m_sSelectedUserKey = DornenoApp.User.ActBookKey().Replace("_ROOT_", "_ACTIVE_");
                }


                return m_sSelectedUserKey;
            }
            set
            {
                // Setting removes the cached "USERITEMKEY" entry and persists the value before
                // updating the field.
                DornenoApp.Cache.InMemoryCache.Remove("USERITEMKEY");
                SaveUserKey(value);
                m_sSelectedUserKey = value;
            }
        }

        private string UserKey
        {
            get
            {
                string key = SelectedUserKey;
                // Returns the part before '|', e.g. "AB_ACTIVE_X|UR" gives "AB_ACTIVE_X"; a key
                // without '|' is returned whole.
                if (key.IndexOf('|') > 0)
                {
                    key = key.Split('|')[0];
                }

                return key;
            }
        }

        private bool IsUserRole
        {
            get
            {
                bool bIsUserRole = false;

                if (SelectedUserKey.Length > 0)
                {
                    string[] parts = SelectedUserKey.Split('|');
                    if (parts.Length > 1)
                    {
                        // True only when the part after the first '|' is "UR", compared without
                        // regard to case.
                        bIsUserRole = string.Compare(parts[1], "UR", true) == 0;
                    }
                }
                return bIsUserRole;
            }
        }
        #endregion

        #region User settings

        private void SaveUserKey(string sUserItemKey)
        {
            try
            {
                if (DornenoApp.User != null)
                {
                    // Stored as a user variable; the write is skipped when there is no user, and
                    // errors are only traced.
                    DornenoApp.User.SetUserVar("PENDINGITEMS_SELECTED_USER_BOOKKEY", sUserItemKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
        #endregion
    }
}
