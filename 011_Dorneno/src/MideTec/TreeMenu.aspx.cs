/*
 * Sets up the tree menu page by deciding which menu category and item key the tree control opens
 * with. Page_Init lets tablet or SPA users set the category from MENUCAT and gives tablet users
 * category buttons. On Android it can also jump straight to PARENTKEY when FASTMENU=1. It then
 * takes the book either from a restored frames context or from the user's stored current book,
 * resetting tree caches when needed. Finally it hands the category and key to the tree and, in
 * scan viewer mode, adds a pin button. A later book selection writes the new key and child type
 * back to the user state and the current book.
 */
namespace MideTec
{
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using Microsoft.Security.Application;
    using System;
    using System.Diagnostics;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using Common = Dorneno.TorraDex.Common;

    public partial class TreeMenu : DornenoBasePage
    {
        public String MideTecUrl()
        {
            return Common.MideTecURL;
        }

        public TreeMenu()
        {
        }

        // SydaFen/TreeMenu.aspx
        protected global::System.Web.UI.HtmlControls.HtmlHead headTreeMenu;

        // SydaFen/TreeMenu.aspx
        protected global::System.Web.UI.HtmlControls.HtmlForm TreeMenuForm;

        // SydaFen/TreeMenu.aspx
        protected global::Dorneno.TorraDex.DornenoScriptManager smWebApp;

        // SydaFen/TreeMenu.aspx
        protected global::Dorneno.TorraDex.DornenoTreeControl dtTreeMenu;

        protected void Page_PreInit(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.TreeMenu.js");
            Common.IncludeJSFile(Page, "aspx.treemenu.js");
        }

        /// <summary>
        /// These hold the selected key and child type for the current request, and both Page_Init
        /// and the selection handler overwrite them.
        /// </summary>
        private string m_sParentKey = String.Empty;
        private string m_sChildType = String.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                App wapp = DornenoApp;

                Common.AddWebFonts(Page.Header);
                
                var oConfig = wapp.Config;
                var oLocalUser = wapp.User;
                var oItem = wapp.Item;

                var ztcRootKey = oConfig.ZtcRootBookKey;

                var bIphone = oLocalUser.CanViewTabletUI;

                // MENUCAT is sanitized as an HTML fragment, and only a non-empty result replaces
                // the active menu category.
                if (bIphone || oConfig.IsSpaAllowed(oLocalUser.UserName))
                {
                    // Als in de querystring een MENUCAT als paremeter wordt meegegeven, wordt die onthouden.
                    var sMenuCat = Sanitizer.GetSafeHtmlFragment(Request.QueryString["MENUCAT"]);

                    if (sMenuCat.Length > 0)
                        Common.ActiveMenuCategory = sMenuCat;
                }

                if (bIphone)
                {
                    Common.CategoryButtonsVisible = true;
                    this.dtTreeMenu.ShowCategoryButtons = true;
                    // Auto-selection of the selected key starts off for tablet users and is
                    // switched back on only by the fast-menu path below.
                    this.dtTreeMenu.AutoSelectSelectedKey = false;

                    // The two branches exclude each other: non-Android adds a separator, and
                    // Android acts only when FASTMENU is "1". An Android request without it does
                    // neither.
                    if (Dorneno.DornenoApp.Config.IsAndroid == false)
                        this.dtTreeMenu.DornenoButtonBar.AddSeparator();
                    else if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(Request.QueryString["FASTMENU"]) == "1")
                    {
                        // The sanitized parent key decides the category, and it is saved both as
                        // the MENUKEY user variable and as the MENUCATKEY status under that
                        // category.
                        m_sParentKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["PARENTKEY"]);
                        this.dtTreeMenu.ActiveCategory = DornenoCommon.GetMenuCat(m_sParentKey);
                        wapp.User.SetUserVar("MENUKEY", m_sParentKey);
                        wapp.User.SetAppStatus(this.dtTreeMenu.ActiveCategory, 1, "MENUCATKEY", m_sParentKey);
                        this.dtTreeMenu.AutoSelectSelectedKey = true;
                    }

                    this.dtTreeMenu.CssClass = "BooksTree TreeMenu";
                }

                // This reads the category after any fast-menu change above, so the FAVORITES check
                // sees the final choice.
                string sCategory = this.dtTreeMenu.ActiveCategory;
                var frameCtx = new ItemFramesContext();

                // The check ignores case, and clearing runs before RestoreFramesContext is tried
                // below.
                if (String.Compare(sCategory, "FAVORITES", true) == 0)
                    ItemFramesContext.ClearFramesContext(); // Sluit alle tabbladen wanneer naar favorieten wordt gegaan.

                // When a saved frames context exists, its parent key and type take precedence over
                // the user's stored current book.
                if (frameCtx.RestoreFramesContext())
                {
                    m_sParentKey = frameCtx.ParentKey;
                    // Tweezijdigheid moet niet leiden tot "Favorieten" menucategorie.
                    if (oItem.IsPossibleHierarchicalBookKey(ztcRootKey, m_sParentKey))
                    {
                        // A key that could be a hierarchical key under the root book is replaced
                        // by the root key, so the category derived next comes from the root.
                        m_sParentKey = ztcRootKey;
                    }

                    // The category is derived from the possibly replaced key and stored with the
                    // saved item type and table level.
                    sCategory = DornenoCommon.GetMenuCat(m_sParentKey);
                    DornenoCommon.SetCurrentBook(sCategory, m_sParentKey, frameCtx.ItemType, frameCtx.TableLevel, true);

                    // Only a positive table level is appended to the selected key, for example key
                    // "ABC" with level 2 becomes "ABC|2".
                    if (DornenoGlobal.ConvertNullToInt32(frameCtx.TableLevel) > 0)
                    {
                        m_sParentKey = m_sParentKey + "|" + frameCtx.TableLevel.ToString();
                    }
                }
                else
                {
                    // GetCurrentBook may change sCategory through ref and fills the parent key,
                    // the child type and the flag that controls the cache resets below.
                    bool bDummy;
                    // Voorkom dat de Treemenu in de 'verkeerde' sessie het MENUCAT veld verandert.
                    DornenoCommon.GetCurrentBook(this.dtTreeMenu.CategoryButtonKeys, ref sCategory, out m_sParentKey, out m_sChildType, out bDummy);
                    //Als je een item verwijderd, moet de wordlist worden geupdate.
                    //Valt dit samen met de huidige map, moet de cache zijn gereset 
                    //dat problemen veroorzaakt. Dus hier de bookkey wijzigen
                    ((AppWordList)wapp.WordList).BookKey = m_sParentKey;

                    //ERROR 4661!!
                    if (!bDummy)
                    {
                        // The cache under the item's parent is always reset. For FAVORITES, which
                        // is compared here with case, the category cache is also reset unless the
                        // key starts with "FAVORITES_", and the user's favorites book cache is
                        // reset too.
                        this.dtTreeMenu.DornenoCacheReset(wapp.Item.GetItemParent(m_sParentKey), Common.DornenoUser);
                        if (String.Compare(sCategory, "FAVORITES") == 0 )
                        {
                            if (!m_sParentKey.StartsWith("FAVORITES_"))
                                this.dtTreeMenu.DornenoCacheReset(sCategory, Common.DornenoUser);
                            
                            this.dtTreeMenu.DornenoCacheReset(wapp.User.FavoritesBookKey(), Common.DornenoUser);
                        }
                    }
                    // Einde ERROR 4661
                }

                this.dtTreeMenu.ActiveCategory = sCategory;
                // The tree gets the key as worked out above, which may carry the "|level" suffix.
                this.dtTreeMenu.SelectedItemKey = m_sParentKey;

                if (String.Compare(this.dtTreeMenu.ActiveCategory, "FAVORITES", true) == 0)
                    this.dtTreeMenu.HideParentFavoriteNode = true;

                InitCollapsableTreeMenu();
            }
            catch ( Exception exc)
            {
                // Failures are only written to debug output, so the tree keeps whatever state had
                // been set before the exception.
                Debug.WriteLine(exc);
            }
        }

        /// <summary>
        /// Initialize collapsable tree menu
        /// </summary>
        /// <returns>
        /// <para>void</para>
        /// </returns>
        private void InitCollapsableTreeMenu()
        {
            // The method returns at once outside ScanViewer mode. When the menu is not pinned it
            // registers a startup call to activateScanViewerMode, and the pin button is added only
            // if frameset columns can be set from JavaScript.
            try
            {
                //No need to proceed if not in scanviewer
                if (CommonShared.DornenoApp.User.CurrentFramesetMode != DornenoUser.FrameSetMode.ScanViewer)
                    return;

                var bPinnedState = Common.PinTreeMenu;

                // set collapsable pinned state from client
                if (!bPinnedState)
                     ClientScript.RegisterStartupScript(typeof(TreeMenu), "InitCollapsableTreeMenu", "activateScanViewerMode();", true);

                // add pin image button
                if (CommonShared.CanSetFramesetColsFromJavascript)
                {
                    var PinTreeMenuImageButton = new ImageButton()
                    {
                        ImageUrl = bPinnedState ? "images/pushpin1.gif" : "images/pushpin0.gif",
                        ID = "btnPinMenu",
                        Width = 16,
                        Height = 16,
                        ImageAlign = ImageAlign.Bottom
                    };

                    PinTreeMenuImageButton.Style[HtmlTextWriterStyle.Position] = "absolute";
                    PinTreeMenuImageButton.Style["right"] = "4px";
                    PinTreeMenuImageButton.Style[HtmlTextWriterStyle.Top] = "4px";

                    // The resource is split on '|' into two texts: the first is used while
                    // unpinned and the second while pinned. For example, "Pin|Unpin" shows "Unpin"
                    // when pinned. The click handler gets the whole string escaped and unescapes
                    // it on the client.
                    var sLoadString = DornenoApp.LoadString("TREEMENU_TOGGLE_PIN"); // keep original (which is unescaped)
                    var sPinUnpinText = sLoadString.Split('|');

                    // With fewer than two parts, the button gets neither a click script nor a
                    // tooltip.
                    if (sPinUnpinText.Length >= 2)
                    {
                        PinTreeMenuImageButton.OnClientClick = "{return PinTreeMenuClick(this, unescape(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(Dorneno.EvdaBex.DornenoGlobal.JSEscape(sLoadString)) + "));}";
                        PinTreeMenuImageButton.ToolTip = Dorneno.EvdaBex.DornenoGlobal.HtmlAttributeEncode(bPinnedState ? sPinUnpinText[1] : sPinUnpinText[0]);
                    }

                    // Inserting at index 0 makes the button the form's first control, and the
                    // inline styles place it absolutely at the top-right corner.
                    TreeMenuForm.Controls.AddAt(0, PinTreeMenuImageButton);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the language sync is ignored, so the page still loads.
                SyncUserLanguage();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The child type is looked up from the selected key, then stored as CHILDTYPE status under
        /// that key. The key is also saved as MENUKEY, and the current book is set with table level
        /// 0 when the tree control exists.
        /// </summary>
        protected void dtTreeMenu_OnSelectedDornenoBookChanged(object sender, String sItemKey)
        {
            this.m_sParentKey = sItemKey;
            this.m_sChildType = DornenoApp.Item.GetItemType2(this.m_sParentKey);

            DornenoApp.User.SetUserVar("MENUKEY", this.m_sParentKey);
            DornenoApp.User.SetAppStatus(sItemKey, 1, "CHILDTYPE", this.m_sChildType);

            if (this.dtTreeMenu != null)
                DornenoCommon.SetCurrentBook(this.dtTreeMenu.ActiveCategory, sItemKey, this.m_sChildType, 0, true);

            return;
        }
    }
}
