/*
 * Hosts the application in one iframe on the DornenoMaster53 master page and works out which URL
 * that frame loads. Page_Load reads the query string and updates the active menu category. It
 * takes an optional target page from pg and swaps some item targets for the frameset or the
 * pending-item page. It then rebuilds the query and sets the frame's src and height. When a
 * request with a query points anywhere but the frameset, the target is parked in session key pg
 * and the browser goes to a bare Main.aspx, which picks the target up and clears it.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Dorneno.DornenoApp;
using System.Diagnostics;
using Dorneno.TorraDex;
using System.Text;
using System.Web.UI.WebControls.Expressions;
using Dorneno.SydaFen;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.ADFS;
using VelviVia;
using Dorneno.WOPI.Converter;

public partial class Main : DornenoBasePage
{
	private DornenoMaster53 m_dm;
	private const int VMARGIN = 94; //hoogte bar boven frame (olv top logo) + frame margins (2*8px) en margin onderkant browser (hierdoor krijg je altijd scrollbars)

	protected override void OnPreInit(EventArgs e)
	{
		// Set before base.OnPreInit, so it is in place before the PreInit event reaches
		// Page_PreInit.
		Common.SetWaplMasterPage(Page, typeof(DornenoMaster53));
		base.OnPreInit(e);
	}

	protected void Page_PreInit(object sender, EventArgs e)
	{
		// Scripts are only added when the session is not a duplicate. The edit-form and book-table
		// scripts are added only when pending tasks show in frame mode.
		if (!CommonWeb.IsDuplicateSession(base.DornenoApp, null))
		{
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
			if (DornenoApp.User.ShowPendingTaskInFrameMode)
			{
				CommonShared.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js", true);
				CommonShared.IncludeJSFile(Page, "DornenoBookTable.js", true);
			}
		}
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		try
		{
			// nvcQuery is the working query that the steps below trim and extend before it is
			// appended to the frame URL.
			var nvcQuery = (string.IsNullOrEmpty(Request.Url.Query) ? new NameValueCollection() : HttpUtility.ParseQueryString(Request.Url.Query));
			var strMenuCategory = Common.GetSafeHtmlQueryString("MENUCAT");
			if (!string.IsNullOrEmpty(strMenuCategory))
			{
				if (string.Compare(strMenuCategory, "FAVORITES", true) == 0)
				{
					DornenoCommon.ValidateFeaturePage(DornenoApp, DornenoUser.QuanoBexMenuRights.FavMenu_In_Tree);
				}
				// MENUCAT is never passed on to the frame. It only changes the active category
				// when it differs, ignoring case, from the current one.
				nvcQuery.Remove("MENUCAT");
				if (string.Compare(strMenuCategory, Common.ActiveMenuCategory, true) != 0)
				{
					bool bUpdateActiveMenuCategory = false;
					// Only these exact names can become active. Any other value, or BEHEERMENU
					// without rights, leaves the active category unchanged.
					switch (strMenuCategory)
					{
						case "ONDERHOUDMENU":
						case "RAPPORTAGEMENU":
						case "AB_ROOT":
							bUpdateActiveMenuCategory = true;
							break;
						case "FAVORITES":
							// FAVORITES and EMAIL fill a missing PARENTKEY with the user's
							// favorites book or email item.
							if (String.IsNullOrEmpty(nvcQuery["PARENTKEY"]))
							{
								nvcQuery["PARENTKEY"] = DornenoApp.User.FavoritesBookKey();
							}
							bUpdateActiveMenuCategory = true;
							break;
						case "EMAIL":
							if (string.IsNullOrEmpty(nvcQuery["PARENTKEY"]))
							{
								nvcQuery["PARENTKEY"] = DornenoApp.User.UserItem.EmailItemKey;
							}
							bUpdateActiveMenuCategory = true;
							break;
						case "BEHEERMENU":
							var rights = new DornenoRights(DornenoApp);
							// BEHEERMENU only becomes active when its special-container rights are
							// not zero.
							bUpdateActiveMenuCategory = (rights.CalculateRightsForSpecialContainer("BEHEERMENU") != 0);
							break;
					}
					if (bUpdateActiveMenuCategory)
					{
						Common.ActiveMenuCategory = strMenuCategory;
					}
				}
            }
            // RF is not passed on to the frame; Page_Init uses its presence to skip clearing the
            // frames context.
            if (!string.IsNullOrEmpty(Request.QueryString["RF"]))
            {
                nvcQuery.Remove("RF");
            };
            var strURL = Common.GetSafeHtmlQueryString("pg");
            if (!string.IsNullOrEmpty(strURL))
            {
                nvcQuery.Remove("pg");
				// Only a pg value accepted by IsSydaFenUrl is used; anything else falls back to
				// the frameset with the whole query cleared.
				if (CommonShared.IsSydaFenUrl(strURL, true))
				{
					// Parameters inside pg are merged into nvcQuery and override any of the same
					// name. For example, pg=item.aspx?I=5 leaves strURL as item.aspx and adds I=5.
					var nIndex = strURL.IndexOf('?');
					if (nIndex >= 0)
					{
						var nvc = HttpUtility.ParseQueryString(strURL.Substring(nIndex));
						strURL = strURL.Substring(0, nIndex);
						foreach (var key in nvc.AllKeys)
						{
							nvcQuery[key] = nvc[key];
						}
					}
				}
				else
				{
					strURL = String.Empty;
					nvcQuery.Clear();
				}
			}
			if (string.IsNullOrEmpty(strURL))
			{
				strURL = "Frameset.aspx";
			}
			else if ((string.Compare(strURL, "item.aspx", true) == 0) && (DornenoApp.Config.OpenURLIn4FrameMode) && (DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.Mode_4))
			{
				// In four-frame mode an item.aspx target opens in the frameset instead, under the
				// book found by BookKeyFromQuery. Add appends to any PARENTKEY already there
				// rather than replacing it.
				strURL = "Frameset.aspx";
				var strKeyParent = string.Empty;
				strKeyParent = BookKeyFromQuery(nvcQuery);
				if (!string.IsNullOrEmpty(strKeyParent))
				{
					nvcQuery.Add("PARENTKEY", strKeyParent);
				}
			}
			if (nvcQuery.Count > 0)
			{
				var sb = new StringBuilder();
                if (string.Compare(strURL, "item.aspx", true) == 0)
                {
                    //bijzondere gevallen behandelen die '.../ITEM.ASPX?I=xxx' afdwingen maar in werkelijkheid een 'BOOK.ASPX?PARENTKEY=xxx' moeten hebben of een 'DECOSPENDINGITEM.ASPX?I=xxx'		
                    var strItemKey = nvcQuery["I"];
                    if (!string.IsNullOrEmpty(strItemKey))
                    {
                        // A container whose ItemType2 is in MainItemTypes opens in the frameset
                        // under itself, or under its hierarchical root book when it is a sub-book.
                        var itemType = DornenoApp.Item.GetItemType(strItemKey);
                        if (string.Compare(itemType, "CONTAINER", true) == 0)
                        {
                            var dic = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strItemKey, DornenoApp) as IGaltaNiaContainer;
                            // MainItemTypes is matched with pipes on both sides, so a type name
                            // cannot match part of a longer name.
                            if ((dic != null) && (DornenoApp.MainItemTypes.IndexOf("|" + ((IGaltaNia)dic).ItemType2 + "|") >= 0))
                            {
                                strURL = "Frameset.aspx";
                                var strParentKey = strItemKey;
                                if (dic.IsHierarchicalBook && (string.Compare(strItemKey, dic.HierarchicalRootBookKey, true) != 0))
                                {
                                    strParentKey = dic.HierarchicalRootBookKey;
                                }
                                nvcQuery["PARENTKEY"] = strParentKey;
                            }
                        }
                        // This runs after the container check: workflow link instances and
                        // activities go to DornenoPendingItem.aspx when pending tasks show in
                        // frame mode.
                        if (DornenoApp.User.ShowPendingTaskInFrameMode && "|WORKFLOWLINKINSTANCE|ACTIVITY|".IndexOf("|" + itemType + "|") >= 0)
                        {
                            strURL = "DornenoPendingItem.aspx";
                        }
                    }
                }
				foreach (var key in nvcQuery.AllKeys)
				{
					// The query string is built after the checks above so that PARENTKEY values
					// set there are part of it.
					sb.Append((sb.Length == 0 ? '?' : '&'));
					// Keys and values are URL-encoded, and a key with several values is written
					// once with its values comma-joined by the collection.
					sb.Append(HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(nvcQuery[key]));
				}
                strURL += sb;
            }
            // Length > 1 treats a lone "?" as no query.
            if (Page.Request.Url.Query.Length > 1)
            {
                if (HttpContext.Current.Session != null)
                {
                    // The compare ignores case, so a target named "FrameSet.aspx" also counts as
                    // the frameset and needs no redirect.
                    if (string.Compare(strURL, "Frameset.aspx", true) == 0)
                    {
                        HttpContext.Current.Session.Remove("pg");
                    }
                    else
                    {
						HttpContext.Current.Session["pg"] = strURL;
						try
						{
							// A failure of the redirect is ignored and the method returns either
							// way, so this request never sets the frame src.
							CommonShared.Redirect("Main.aspx", null);
						}
						catch
						{
						}
						return;
					}
                }
            }
            else if (HttpContext.Current.Session != null && HttpContext.Current.Session["pg"] != null)
            {
                // The parked target is used once and removed, so a later plain visit falls back to
                // the frameset.
                strURL = HttpContext.Current.Session["pg"] as string;
                HttpContext.Current.Session.Remove("pg");
            }
            ifrMainFrameset.Attributes.Add("src", strURL);

            var dim = Dorneno.DornenoApp.Config.ScreenDetected;
            // With screen data whose TopHeight is over 188, the height is TopHeight divided by
            // WindowScale, floored, minus VMARGIN. For example, 900 at scale 1.0 gives 806px.
            // Otherwise a fixed 700px is used.
            if (dim != null && dim.TopHeight > 188)
            {
                ifrMainFrameset.Style[HtmlTextWriterStyle.Height] = String.Format("{0}px", ((int)Math.Floor(dim.TopHeight / dim.WindowScale) - VMARGIN));
            }
            else
            {
                ifrMainFrameset.Style[HtmlTextWriterStyle.Height] = "700px";
            }
            ifrMainFrameset.Attributes.Add("onload", "OnLoadMainFrameset()");
        }
        catch (Exception ex)
        {
            // Any failure is traced and then passed on.
            System.Diagnostics.Trace.Write(ex);
            throw;
        }
    }

    private string BookKeyFromQuery(NameValueCollection nvcQuery)
    {
        // A main container is its own book key; any other item, container or not, returns its
        // parent.
        var strItemKey = nvcQuery["I"];
        if (String.Compare(DornenoApp.Item.GetItemType(strItemKey), "CONTAINER", true) == 0)
        {
            var strItemType2 = DornenoApp.Item.GetItemType2(strItemKey);
            if (DornenoApp.MainItemTypes.IndexOf("|" + strItemType2 + "|") >= 0)
            {						//het item is hoofd container --> parentkey=itemkey
                return strItemKey;
            }
        }
        return DornenoApp.Item.GetItemParent(strItemKey);
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        MasterPage.SingleMarginPanel.Visible = false;
        // The frames context is cleared on each request without RF, so only requests that carry RF
        // keep it.
        if (string.IsNullOrEmpty(Request.QueryString["RF"]))
        {
            ItemFramesContext.ClearFramesContext();
        }
    }

    private String GetResourceObject(String sClassName, String sResourceKey)
    {
        // A local resource is read when sClassName is empty, and a global one otherwise. Non-empty
        // values that do not start with ~/ get custom names replaced for the user's language, with
        // AppId set to MIDETEC first. Any failure yields an empty string.
        String sResult = String.Empty;
        try
        {
            if (sClassName.Length == 0)
            {
                sResult = (string)this.GetLocalResourceObject(sResourceKey);
            }
            else
            {
                sResult = (string)this.GetGlobalResourceObject(sClassName, sResourceKey);
            }
            if (sResult.Length > 0 && sResult.StartsWith("~/") == false)
            {
                DornenoApp.AppId = "MIDETEC";
                sResult = DornenoApp.ReplaceCustomNames(sResult, DornenoApp.User.Language);
            }
        }
        catch
        {
        }
        return sResult;
    }

	//Master page.
	private DornenoMaster53 MasterPage
	{
		get
		{
			// Master is cast once, on first use, and then cached in m_dm.
			if (m_dm == null)
			{
				m_dm = (DornenoMaster53) Master;
			}
			return m_dm;
		}
	}

	public Main() : base()
	{
	}
}
