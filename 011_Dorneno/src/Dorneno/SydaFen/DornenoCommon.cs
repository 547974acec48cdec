using System;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// Page-level helpers shared by the portal's pages, handlers and popups. Most of them read the
	/// current request through HttpContext.Current, so they only work inside a request.
	/// </summary>
	public class DornenoCommon
	{	
		/// <summary>
		/// Fills in the standard header tags, title and button texts of the main master page. Every
		/// error is swallowed, so if one resource lookup throws, the properties after it keep their
		/// previous values.
		/// </summary>
		public static void SetMasterPageProperties(Dorneno.TorraDex.DornenoMaster dmMaster)
		{
			try 
			{
                Dorneno.TorraDex.Common.AddStandardPageHeaderTags(dmMaster.Page);
				// The page title is a fixed literal rather than a resource, so it is the same in
				// every language.
				dmMaster.DornenoPageTitle = "D5";

				dmMaster.HomeButtonText = Dorneno.TorraDex.CommonShared.DornenoApp.LoadString("EDITFORMBUTTON_HOME");
				dmMaster.LoginText = (string) HttpContext.GetGlobalResourceObject("SydaFen","LoginText");
				dmMaster.LogoutText = (string) HttpContext.GetGlobalResourceObject("SydaFen","LogoutText");

				// User data and the application title stay hidden on pages that use this master.
				dmMaster.ShowUserData(false);
				dmMaster.ShowAppTitle(false);			
			}
			catch{}
		}

		/// <summary>
		/// Reads the popup title and home button text from the "SydaFen" global resources under
		/// keys built from sPrefix. For example, prefix "Search" reads
		/// "Search_PopupDornenoPageTitle". Errors are swallowed.
		/// </summary>
		public static void SetPopupMasterPageProperties(Dorneno.TorraDex.DornenoPopupMaster dmMaster, string sPrefix)
		{
			try 
			{
                Dorneno.TorraDex.Common.AddStandardPageHeaderTags(dmMaster.Page);
				dmMaster.DornenoPageTitle = (string) HttpContext.GetGlobalResourceObject("SydaFen",sPrefix + "_PopupDornenoPageTitle");
				dmMaster.HomeButtonText = (string) HttpContext.GetGlobalResourceObject("SydaFen",sPrefix + "_PopupHomeButtonText");
			}
			catch{}
		}

        /// <summary>
        /// Sets the popup title from the "BULK_ACTION_&lt;PREFIX&gt;" application string. If that
        /// string is empty, it falls back to the generic bulk action resource. A null sPrefix
        /// throws on Length, and the error is only traced.
        /// </summary>
        public static void SetBulkActionPopupMasterPageProperties(Dorneno.TorraDex.DornenoPopupMaster dmMaster, string sPrefix)
        {
            try
            {
                Dorneno.TorraDex.Common.AddStandardPageHeaderTags(dmMaster.Page);
                // An empty prefix becomes "BulkAction", so the lookup key becomes
                // "BULK_ACTION_BULKACTION".
                if (sPrefix.Length == 0)
                {
                    sPrefix = "BulkAction";
                }

                // The prefix is upper-cased, so "move" and "Move" both read "BULK_ACTION_MOVE".
                string sTitle = Dorneno.TorraDex.Common.DornenoApp.LoadString("BULK_ACTION_" + sPrefix.ToUpper());
                if (sTitle.Length > 0)
                {
                    dmMaster.DornenoPageTitle = sTitle;
                }
                else
                {
                    dmMaster.DornenoPageTitle = (string)HttpContext.GetGlobalResourceObject("SydaFen", "BulkAction_PopupDornenoPageTitle");
                }

                // The home button text always comes from the generic bulk action resource,
                // whatever the prefix.
                dmMaster.HomeButtonText = (string)HttpContext.GetGlobalResourceObject("SydaFen", "BulkAction_PopupHomeButtonText");
            }
            catch (Exception ex) 
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Looks up a key in the "DornenoPartAttributes" resources. A null or empty key returns an
        /// empty string without a lookup. A missing key gives whatever the resource provider
        /// returns for it.
        /// </summary>
        static public string GetGlobalResourceObject(string sKey)
        {
            if (sKey != null && sKey.Length > 0)
            {
                return (string)HttpContext.GetGlobalResourceObject("DornenoPartAttributes", sKey);
            }
            return string.Empty;
        }

        /// <summary>
        /// Overload for callers that choose only between OIDC and forms logout. ADFS is always off
        /// here.
        /// </summary>
        public static void SydaFenLogout(bool bRedirect, bool bUseOidc)
        {
            SydaFenLogout(bRedirect, false, bUseOidc);
        }

        /// <summary>
        /// Logs the current user out, clears the login-related cookies and optionally redirects to
        /// the matching logout or login page. The logout URL is picked in order, and a later match
        /// overrides an earlier one: forms login URL, then ADFS, then OIDC, then SAML. With SAML
        /// configured, the SAML logout request URL always wins over the flags.
        /// </summary>
        public static void SydaFenLogout(bool bRedirect = true, bool bUseAdfs = false, bool bUseOidc = false)
        {
            Dorneno.DornenoApp.App app = Dorneno.TorraDex.Common.DornenoApp;
            // The logout check is saved before any state is torn down, while app.User still holds
            // the session user.
            app.User.LogoutCheck.Save();

            string sLoginURL = FormsAuthentication.LoginUrl;

            if (bUseAdfs)
                sLoginURL = "AdfsLogout.ashx";

            if (bUseOidc)
                sLoginURL = "OidcLogout.ashx";

            if (app.Config.UseSaml)
                sLoginURL = Saml2.Config.GetLogoutRequestUrl();

            // In JoinNow mode the app mode is carried over into the logout URL so the user comes
            // back to the same mode.
            if (app != null && Dorneno.DornenoApp.Config.IsJoinNow)
            {
                sLoginURL = Dorneno.TorraDex.CommonShared.PreserveJoinNowAppMode(app, sLoginURL);
            }
            ADFS.LoginResult reason;
            // A logout reason from the query string is passed on as "r=<number>". For example,
            // "OidcLogout.ashx" becomes "OidcLogout.ashx?r=2". A URL that already has a query gets
            // "&r=2" instead.
            if (Dorneno.TorraDex.CommonShared.GetLogoutReasonFromQueryParam(out reason))
            {
                sLoginURL += sLoginURL.IndexOf('?') < 0 ? "?" : "&";
                sLoginURL += "r=" + ((int)reason).ToString();
            }

            // The login name is URL-encoded because it is stored in a cookie value below.
            string sTempName = HttpContext.Current.Server.UrlEncode(ADFS.UserIdentity.JoinLoginName);
            if (sTempName.Length == 0)
            {
                //when no session, e.g. when triggered by javascript on session timeout
                sTempName = EvdaBex.DornenoGlobal.GetCookie("D5UserName", false);
            }
            // The logged-out marker cookie is only written for forms and ADFS logout. OIDC and
            // SAML logouts never set it.
            if (!bUseOidc && !app.Config.UseSaml)
            {
                Dorneno.EvdaBex.CommonWeb.SetCookie("D5LoggedOut", sTempName);
            }
            else if (app.Config.UseSaml && app.Config.SamlRemoveSessionInsteadOfLogout)
            {
                // Explicitly remove the cookies
                // Make sure the application cookies are sent back to the backend
                // and can stop the (forms) session
                Dorneno.EvdaBex.DornenoGlobal.SetCookie("SAuth", null, true);
                Dorneno.EvdaBex.DornenoGlobal.SetCookie("SAuth1", null, true);
            }
            // These three cookies are cleared on every logout path, including SAML and OIDC.
            Dorneno.EvdaBex.DornenoGlobal.SetCookie("D5LoggedIn", null, true);
            Dorneno.EvdaBex.DornenoGlobal.SetCookie("V-XSRF-TOKEN", null, true);
            Dorneno.EvdaBex.DornenoGlobal.SetCookie("XSRF-TOKEN", null, true);

            // The notification count cache is cleared while the user name is still known; LogOut
            // comes after it.
            if (app != null)
            {
                new Dorneno.EvdaBex.DornenoNotification(app).ClearUnreadNotificationCountCache(app.User.UserName);
                app.User.LogOut();
            }

            // The forms ticket is removed after the application-level logout, so both are gone
            // before the redirect.
            FormsAuthentication.SignOut();

			//force redirect to login page in webresource.axd
			Dorneno.TorraDex.Common.MideTecForceLogout();

            //verwijder eventuele entries voor de tablet in de history
            Dorneno.TorraDex.Common.ClearTabletHistory(false);

            // Redirect with endResponse false plus CompleteRequest ends the request without a
            // ThreadAbortException. The code after this method in the caller still runs.
            if (bRedirect)
            {
                HttpContext.Current.Response.Redirect(sLoginURL, false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Delegates the logged-out check for the given user id.
        /// </summary>
        public static bool SydaFenIsLoggedOut(string sUserId)
        {
            return Dorneno.EvdaBex.CommonWeb.SydaFenIsLoggedOut(sUserId);
        }

        /// <summary>
        /// Runs after a successful login: it clears the user's global filter and redirects. It
        /// returns the URL redirected to, or an empty or null value when no redirect took place.
        /// </summary>
        public static String SydaFenOnLoggedIn(string sUserName, string sRedirectUrl)
        {
            Dorneno.DornenoApp.App app = Dorneno.TorraDex.CommonShared.DornenoApp;
            // The filter is cleared under the upper-cased user name, so "jdoe" and "JDOE" clear
            // the same filter.
            Dorneno.TorraDex.Common.ClearGlobalFilter(app, null, sUserName.ToUpper());

            // in case someone just logged in when someone else was logged out, set cookie to remember a user is logged in
            if (app.User.LoggedIn)
                Dorneno.EvdaBex.CommonWeb.SetCookie("D5LoggedOut", ".");

            // If no redirect url is specified we redirect to the root of the site (for anonymous users there may be a different
            // entrypoint then MAIN.aspx (for example default.aspx or KCS)).
            if (string.IsNullOrEmpty(sRedirectUrl))
                sRedirectUrl = Dorneno.TorraDex.Common.GetLoginRedirectUrl(sUserName);

            // When neither the caller nor GetLoginRedirectUrl yields a URL, no redirect is done.
            if (!string.IsNullOrEmpty(sRedirectUrl))
            {
                if (Dorneno.DornenoApp.Config.IsJoinNow)
                {
                    sRedirectUrl = Dorneno.TorraDex.CommonShared.PreserveJoinNowAppMode(app, sRedirectUrl);
                }
                Dorneno.TorraDex.CommonShared.Redirect(sRedirectUrl, sUserName);
            }

            return sRedirectUrl;
        }

        /// <summary>
        /// True when the referrer URL contains "/login.aspx?", compared case-insensitively. A login
        /// page referrer without a query string does not count, and neither does a missing
        /// referrer.
        /// </summary>
        public static bool SydaFenLoggingIn()
        {
            return (HttpContext.Current.Request.UrlReferrer != null && !(HttpContext.Current.Request.UrlReferrer.AbsoluteUri.ToLower().IndexOf("/login.aspx?") < 0));
        }

        /// <summary>
        /// Overload for callers that do not need to know whether the cache may be used.
        /// </summary>
        public static void GetCurrentBook(string sAllowedCategories, ref string sActiveCategory, out string sParentKey, out string sChildType)
        {
            bool bAllowDornenoCache;
            GetCurrentBook(sAllowedCategories, ref sActiveCategory, out sParentKey, out sChildType, out bAllowDornenoCache);
        }

		/// <summary>
		/// Works out the book (sParentKey) and its item type (sChildType) to show, and may change
		/// sActiveCategory. A stored menu category selection has priority. The query parameters
		/// PARENTKEY and LEVEL are used only when that selection yields nothing. A table level
		/// above 0 is appended to the key, so "X12" at level 3 comes back as "X12|3".
		/// </summary>
		public static void GetCurrentBook(string sAllowedCategories, ref string sActiveCategory, out string sParentKey, out string sChildType, out bool bAllowDornenoCache)
		{
			//get current book and level to be displayed in edit/view or overview
            sParentKey = string.Empty;
            sChildType = string.Empty;
            Int32 iLevel = 0;
            bAllowDornenoCache = true;

            Dorneno.DornenoApp.App app = Dorneno.TorraDex.Common.DornenoApp;

            string sReferrer = string.Empty;
            if (HttpContext.Current.Request.UrlReferrer != null && HttpContext.Current.Request.UrlReferrer.AbsolutePath != null)
            {
                sReferrer = HttpContext.Current.Request.UrlReferrer.AbsolutePath.ToLower();
            }

            int iFramePage = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(HttpContext.Current.Request.QueryString["FR"]);

            // The stored menu category selection is skipped for referrers ending in ".asp", for
            // frame pages (FR=1) and for the FAVORITES category.
            if (!sReferrer.EndsWith(".asp") && iFramePage != 1 && string.Compare(sActiveCategory, "FAVORITES", true) != 0)
            {
                // First see if there is a current menu category active and whether we 
                // need to re-use it. That one has priority.

                if (string.IsNullOrEmpty(sActiveCategory))
                    sActiveCategory = Dorneno.TorraDex.Common.ActiveMenuCategory;

                if (!string.IsNullOrEmpty(sActiveCategory))
                {
                    sParentKey = app.User.GetAppStatus(sActiveCategory, 1, "MENUCATKEY");
					// For AB_ROOT, a stored key that does not start with "AB_" is replaced by the
					// user's active AB book key.
					if (String.Compare(sActiveCategory, "AB_ROOT") == 0)
					{
						if (!sParentKey.StartsWith("AB_")) {
							// Show AB active when Root is clicked
							sParentKey = "AB_ACTIVE_" + app.User.UserKey18;
						}
					}
                    if (sParentKey.Length > 0)
                    {
                        // DecodeTableLevel takes the key by ref and may rewrite it before the
                        // existence check below.
                        iLevel = app.Item.DecodeTableLevel(ref sParentKey);

                        // Does this item still exist and is the current user permitted to see it?
                        Dorneno.GaltaNia.IGaltaNia diCurrentBook = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, app);
                        // A stored book that is no longer visible or no longer exists is dropped,
                        // so the query parameter fallback applies.
                        if (diCurrentBook != null && diCurrentBook.Rights.MayView && diCurrentBook.Exists)
                        {
                            // For a valid stored book, the level comes from the stored
                            // MENUCATLEVEL and replaces the decoded level.
                            iLevel = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32( app.User.GetAppStatus(sActiveCategory, 1, "MENUCATLEVEL") );
                        }
                        else
                        {
                            // UserSelection for active menucat is not valid, possible when we move to a different environment
                            sParentKey = string.Empty;
                        }
                    }
					
                }
            }

            // From here on, the key comes from the query string when the menu category selection
            // gave nothing.
            if (sParentKey.Length == 0)
            {
                // When no MENUCAT could be resolved, fallback on the old behavior.
                // Should rise only in the case of the first login of the session, since other code has problems with it

                sParentKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Request.QueryString["PARENTKEY"]);
                iLevel = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(HttpContext.Current.Request.QueryString["LEVEL"]);

                // The comparison is case-sensitive here, unlike the case-insensitive FAVORITES
                // check above, so only exactly "FAVORITES" takes this branch.
                if( string.Compare(sActiveCategory, "FAVORITES")==0)
                {
                    // Tijdelijke oplossing Engeland voor PV-34422
                    // Na het wegwerken van een taak dubbel clicken op een DIRECT-favoriet verdwijnt.
                    // Vanaf 3.0 SP2 Patch7 staat een heleboel in de sessie, waaronder ook de FAVORITESBOOK,
                    // maar de eisen zouden zijn dat alle favorieten in de FAVORITE-boek moeten staan om
                    // consistent te zijn. Zo ja, dan kun je die boeken dus ook niet inladen en valt je
                    // weer terug op het gebruikersmenu.
                    //
                    // Voor nu dan de oplossing (?) dat de meest recentelijk toegevoegde favoriet gewoon bewaard
                    // wordt in een uservar.
                    //
                    string sThisIsTemporarilyTheBest = app.User.GetUserVar(app.User.UserName, "LASTADDEDFAVKEY", string.Empty, false);
                    // The last added favourite is used only if it still exists. It is also stored
                    // as the ROOT menu key.
                    if (sThisIsTemporarilyTheBest.Length > 0 && app.Item.ItemExists(sThisIsTemporarilyTheBest, false))
                    {
                        sParentKey = sThisIsTemporarilyTheBest;
                        if (sParentKey.Length > 0)
                        {
                            app.User.SetUserVar("MENUKEY", "ROOT", sParentKey);
                        }
                    }

                    // Hier gaat het dus nog steeds fout bij de FAVORITE-boek, dus niet DornenoCache gebruiken.
                    bAllowDornenoCache = false;

                    // Als actief overzicht de FAVORITES zelf is moet het systeem terugvallen op het menu zoals het
                    // laatst gekozen was. 
                    if (sParentKey.Length == 0)
                        sParentKey = app.User.GetAppStatus(sActiveCategory, 1, "MENUCATKEY");
                }

                // To be safe.
                if (sParentKey.Length == 0)
                {
                    // When still empty, the active category itself is used as the key. Without a
                    // category, the user's ROOT menu key is used.
                    if (sActiveCategory.Length > 0)
                    {
                        sParentKey = sActiveCategory;
                    }
                    else
                    {
                        sParentKey = app.User.GetUserVar("MENUKEY", "ROOT");
                    }
                }

                // Check if the menu user-variables match the user scenario
                if (sActiveCategory.Length > 0 && Dorneno.TorraDex.Common.CategoryButtonsVisible)
                {
                    if (sParentKey.Length > 0)
                    {
                        // When the active categorie is "Beheermenu" (administration menu) the Parent may be out of category
                        if (!(string.Compare(sActiveCategory, "BEHEERMENU") == 0 && (iFramePage == 1)))
                        {
                            string sParentMenuCat = GetMenuCat(sParentKey);

                            if (string.Compare(sActiveCategory, sParentMenuCat, true) != 0)
                            {
                                // Check if the page we're opening is an asp-page, in that case we don't desire a menucat-switch,
                                // OR if its a page in the frameset.
                                if ((sReferrer.EndsWith(".asp") ||
                                    (sReferrer.ToLower().IndexOf("frameset.aspx") >= 0 &&
                                    string.Compare(sActiveCategory, "FAVORITES", true) != 0)) && ("|" + sAllowedCategories + "|").IndexOf("|" + sParentMenuCat + "|") >= 0)
                                {
                                    sActiveCategory = sParentMenuCat;
                                }
                                else
                                {
                                    // When the active categorie and parent aren't in the same categorie-tree click on a menu-item...
                                    sParentKey = sActiveCategory;
                                }
                            }
                        }
                    }
                    // Fallback on no Parent, but always when a user wants to change the categorie the old schema must fade out.
                    if (sParentKey.Length == 0)
                        sParentKey = sActiveCategory;
                }
            }

            // When we still don't have a parentkey we fallback on the current user, favorites will be red else.
            if (string.Compare(sParentKey, "FAVORITES") == 0)
            {
                sParentKey = app.User.FavoritesBookKey();
            }

            if (sParentKey.Length > 0)
            {
                sChildType = app.Item.GetItemType2(sParentKey);

				// Note: This may get set to 0 for top-level books
                if(string.Compare(sChildType, "TABLECON")==0)
                {
                    // A level from the query string or the stored selection is kept. The saved
                    // LEVEL status is used only when none was given.
                    if (iLevel == 0) //the level may have been given as a query parameter
                    {
                        iLevel = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(app.User.GetAppStatus(sParentKey, 1, "LEVEL"));
                    }
                }
                else
                {
                    iLevel = 0;
                }
                
                if (iLevel > 0)
                    sParentKey += "|" + iLevel.ToString();
            }
            else
            {
                sChildType = string.Empty;
                iLevel = 0;
            }
		}

        /// <summary>
        /// Returns the first segment of the item's tree path as its menu category, with spaces
        /// trimmed. For example, "ONDERHOUDMENU|X1|X2" gives "ONDERHOUDMENU".
        /// </summary>
        public static String GetMenuCat(string sParentKey)
        {
            string sMenuCat = Dorneno.TorraDex.Common.DornenoApp.Item.GetTreePath(sParentKey).Split('|')[0].Trim();

            //In deze vesion kan een mapping nodig zijn voor Persoonlijke boeken (ONDERHOUDMENU) --> PERSONALBOOKS.
            if (String.Compare(sMenuCat, "PERSONALBOOKS", true) == 0)
            {
                sMenuCat = "ONDERHOUDMENU";
            }
            return sMenuCat;
        }

        /// <summary>
        /// Stores the selected book as the user's MENUKEY and word list book, resets its page
        /// number to 1, and by default records it as the menu category's MENUCATKEY. An empty
        /// sParentKey changes only MENUCATKEY, setting it to the empty key.
        /// </summary>
        public static void SetCurrentBook(string sActiveCategory, string sParentKey, string sChildType, int iLevel, bool bUpdateMenuCat = true)
        {
            //set user var's MENUKEY, MENUCATKEY (user statuses)
            if (!string.IsNullOrEmpty(sParentKey))
            {
                // The cached view for the child type is removed before the switch, so the new
                // book's view is rebuilt.
                ClearCacheBeforeBookChange(sChildType);

                if (sChildType != null && string.Compare(sChildType, "TABLECON") == 0)
                {
                    // A level of 0 is decoded from the key. The by-ref call may rewrite
                    // sParentKey, and it is then stored in that form.
                    if (iLevel == 0)
                        iLevel = Dorneno.TorraDex.Common.DornenoApp.Item.DecodeTableLevel(ref sParentKey);

                    Dorneno.TorraDex.Common.DornenoApp.User.SetAppStatus(sParentKey, 1, "LEVEL", iLevel.ToString());
                }
                Dorneno.TorraDex.Common.DornenoApp.User.SetUserVar("MENUKEY", sParentKey);
				((Dorneno.DornenoApp.AppWordList)Dorneno.TorraDex.Common.DornenoApp.WordList).BookKey = sParentKey;

                // Make sure the menucat-status variable is correctly set as well which resides inside the (user) app status
                if (string.IsNullOrEmpty(sActiveCategory))
                    sActiveCategory = Dorneno.TorraDex.Common.ActiveMenuCategory;

                // Reset page number (video archive sets pagenumber as well)
                Dorneno.TorraDex.AppStatus.SetPageNumber(sParentKey, string.Empty, 1);
            }

            // This runs even when sParentKey is empty, which stores an empty MENUCATKEY for the
            // category.
            if (!string.IsNullOrEmpty(sActiveCategory) && bUpdateMenuCat)
            {
                Dorneno.TorraDex.Common.DornenoApp.User.SetAppStatus(sActiveCategory, 1, "MENUCATKEY", sParentKey);
            }
        }
		
        /// <summary>
        /// Removes the in-memory view cache entry for a child type. For example, "TABLECON" removes
        /// "TAB_TABLECON_VIEW". A null type gives "TAB__VIEW".
        /// </summary>
        static void ClearCacheBeforeBookChange(string sChildType)
        {
            const string CACHE_KEY = "TAB_{0}_VIEW";
            string cacheKey = String.Format(CACHE_KEY, sChildType);
            if (Dorneno.TorraDex.Common.DornenoApp.Cache.InMemoryCache.Contains(cacheKey))
                Dorneno.TorraDex.Common.DornenoApp.Cache.InMemoryCache.Remove(cacheKey);            
        }

        /// <summary>
        /// Str to prepend when invoking an update panel on when saving/setting something.
        /// </summary>
        public static string UpdateProgressText
        {
            get
            {
                // The resource text is JS-encoded with quotes so it can be inserted directly into
                // a script.
                return Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted((string)HttpContext.GetGlobalResourceObject("SydaFen", "UpdateProgress"));
            }
        }

        /// <summary>
        /// Streams a blob as an attachment, with no extension override and no zip directory.
        /// </summary>
        public static bool StreamAuthenticatedBlob(string sBlobKey, string sToken)
        {
            return StreamAuthenticatedBlob(sBlobKey, sToken, null, false, null, null);
        }

        /// <summary>
        /// Streams a blob, or a generated zip file, to an authenticated user or to a valid blob
        /// token holder. It returns true only when something was streamed. Access failures write
        /// "No access" or a file message, but a failed zip branch writes nothing. Exceptions are
        /// traced and give false.
        /// </summary>
        public static bool StreamAuthenticatedBlob(string sBlobKey, string sToken, string sFileExtension, bool bInline, string sDirectory = null, string sFileName = null)
        {
            try
            {
                string sLoginName = ADFS.UserIdentity.JoinLoginName;
                if (!String.IsNullOrEmpty(sBlobKey))
                {
                    // Access is granted to an authenticated user. Without authentication, the
                    // token must verify against the blob key, and then either anonymous access is
                    // on or the token must name a user.
                    if (HttpContext.Current.User.Identity.IsAuthenticated || (
                            (!String.IsNullOrEmpty(sToken) &&
                            Dorneno.TorraDex.CommonShared.VerifyBlobToken(sBlobKey, sToken, out sLoginName, false, null))
                            && (Dorneno.TorraDex.Common.DornenoApp.Config.RSSAllowAnonymousAccess || sLoginName.Length > 0)))
                    {
                        Dorneno.DornenoApp.App app;
                        //Als we geauthenticeerd zijn, gebruik de current session app object
                        //dan worden eventuele sessie variabelen ook gebruikt. Anders een aparte
                        //net-app aanmaken, deze wordt bij een volgende request uit de cache gehaald,
                        //anders wordt telkens een instantie van net-dorneno geladen
                        if (HttpContext.Current.User.Identity.IsAuthenticated)
                        {
                            app = Dorneno.TorraDex.Common.DornenoApp;
                        }
                        else
                        {
                            // Token requests use a separate "RSS" app object for the token's login
                            // name, taken from the web app cache, so the session app is not used.
                            app = Dorneno.EvdaBex.DornenoGlobal.GetWebAppObject(HttpContext.Current, "RSS", sLoginName, 1, EvdaBex.DornenoGlobal.WebAppCacheProperties.All);
                        }

                        //Is anonymous access is toegestaan? dan RSSAllowAnonymousAccess is true, anders wordt het
                        //geauthentiseerd met sLoginName is dit dus ingevuld.
                        if (app.Config.RSSAllowAnonymousAccess || sLoginName.Length > 0)
                        {
                            //is een document met bestanden
                            if (!string.IsNullOrEmpty(sDirectory) && sDirectory.IndexOf("~zip", System.StringComparison.InvariantCultureIgnoreCase) > 0)
                            {
                                // The zip token is bound to the caller's remote IP and login name.
                                // It is accepted only for authenticated users.
                                string sCheckToken = Dorneno.EvdaBex.DornenoGlobal.GetTokenFromIP(Dorneno.EvdaBex.DornenoGlobal.GetRemoteIP(HttpContext.Current), sLoginName);

                                if (HttpContext.Current.User.Identity.IsAuthenticated && !string.IsNullOrEmpty(sToken) && string.Compare(sToken, sCheckToken, true) == 0)
                                {
                                    //verify path, path moet binnen de allowed path vallen en het item moet bestaan
                                    if (app.Config.ToFullDornenoPath(ref sDirectory, false) && app.Config.IsAllowedSubPath(sFileName))
                                    {
                                        Dorneno.GaltaNia.IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app);
                                        if (diItem.Exists && diItem.Rights.MayView)
                                        {
                                            string sZipPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(sDirectory, sFileName);
                                            if (System.IO.File.Exists(sZipPath) && EvdaBex.CommonWeb.StreamFile(HttpContext.Current, sZipPath, "ZIP." + diItem.ItemKey, sFileName, false, true))
                                            {
                                                // The zip file is deleted after it streams
                                                // successfully, so its URL works only once.
                                                EvdaBex.DornenoFSO.DeleteFile(sZipPath);
                                                return true;
                                            }
                                        }
                                    }
                                }

                                return false;
                            }
                            else
                            {
                                Dorneno.GaltaNia.IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB") as Dorneno.GaltaNia.IGaltaNiaBlob;

                                //When it is also permitted for anonymous users the blob is always fetched (I can't determine which rights anonymous has..?)
                                if ((app.Config.RSSAllowAnonymousAccess && sLoginName.Length == 0) || diBlob.Rights.MayView)
                                {
                                    //Als het een BlobHandle gebruikt gaat hij ervanuit dat er een signature ingevuld is
                                    //daarom wordt deze ook meegegeven met true
                                    bool bIsBlobHandler = HttpContext.Current.Handler is BlobHandler;

                                    if (EvdaBex.CommonWeb.StreamBlob(HttpContext.Current, diBlob, sFileExtension, bInline, bIsBlobHandler))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        HttpContext.Current.Response.Write("File is not accessible or does not exist");
                                        return false;
                                    }
                                }
                            }
                        }
                        HttpContext.Current.Response.Write("No access");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Streams a user's photo to an authenticated user or to a caller whose token equals the
        /// KCS token. A missing photo answers 404, and the method still returns true. It returns
        /// false for an empty name, when no app is available, or when access is denied.
        /// </summary>
        public static bool StreamAuthenticatedUserPhoto(string sUserName, string sToken)
        {
            if (!string.IsNullOrEmpty(sUserName))
            {
                Dorneno.DornenoApp.App app = Dorneno.TorraDex.Common.DornenoApp;
                if (app == null)
                    return false;

                if (HttpContext.Current.User.Identity.IsAuthenticated || string.Compare(sToken, app.Config.KCSToken) == 0)
                {
                    EvdaBex.IUserPhoto photoUser = app.User.GetUserPhoto(sUserName);

                    //User has a photo, stream it. Otherwise respond with HTTP 404
                    if (photoUser != null)
                    {
                        // The response is cleared first so only the image, or an empty cached
                        // reply, is sent.
                        HttpContext.Current.Response.Clear();
                        //If the client is also caching, don't bother streaming the data again.
                        if (!EvdaBex.CommonWeb.CheckCacheState(HttpContext.Current, photoUser.LastModified, true, 365))
                        {
                            using (Stream photoStream = photoUser.GetContent())
                            {
                                HttpContext.Current.Response.ContentType = photoUser.ContentType;
                                EvdaBex.CommonWeb.CopyStreamToOutput(HttpContext.Current, photoStream);
                            }
                        }
                    }
                    else
                    {
                        HttpContext.Current.Response.StatusCode = 404;
                    }
                    return true;
                }   
            }
            return false;
        }   

        /// <summary>
        /// Returns the total size in bytes of the files linked to an item. Document items sum their
        /// own blobs, and other items sum the blobs of their related documents. Results are cached
        /// for one minute per item, with a separate entry in archive mode. Errors are traced, and
        /// the total reached so far is returned.
        /// </summary>
        public static long GetTotalLinkedDocFileSize(GaltaNia.IGaltaNia diItem, string sSessionKeys)
        {
            long llResult = 0;
            string sItemType = string.Empty;

            try
            {
                Dorneno.DornenoApp.App app = Dorneno.TorraDex.Common.DornenoApp;

                sItemType = diItem.ItemType;

                // For example, item "X12" in archive mode uses the key "AllFilesSize_X12ARC".
                string sKey = "AllFilesSize_" + diItem.ItemKey + (app.User.Mode == EvdaBex.DornenoUser.UserMode.Archive ? "ARC" : "");
                if (app.Cache.ExpiringCache != null)
                {
                    object fileSize = app.Cache.ExpiringCache[sKey];
                    // The cached value is a one-element long array, which is why element 0 is
                    // read.
                    if (fileSize != null)
                        return ((long[])fileSize)[0];
                }

                DataSet dsBlobItems = null;

                // For activity and workflow link instances, the item named in the URL column is
                // measured instead of the link itself. sItemType keeps the original type.
                if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf("|" + sItemType + "|") >= 0)
                {
                    // Voor een link wordt het gelinkte item van de link gebruikt i.p.v. de link zelf
                    diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(EvdaBex.DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow["URL"]), app);
                }

                // bepaal het totale bestandsformaat
                if (app.FileMainItemTypes.IndexOf("|" + diItem.ItemType + "|") >= 0)
                {
                    // linked blobs van item behalen en totaal berekenen
                    dsBlobItems = ((Dorneno.GaltaNia.IGaltaNiaDocument)diItem).GetBlobItems(string.Empty, true, "IT_SEQUENCE DESC", false);
                    llResult = CalculateFileSize(dsBlobItems);
                }
                else
                {
                    // related documenten bepalen
                    System.Collections.ArrayList arrRelatedDocuments = null;
                    // Reports find their related documents using the session keys. Other items use
                    // their related document items.
                    if (string.Compare(sItemType, "REPORT") == 0)
                        arrRelatedDocuments = EvdaBex.CommonWeb.GetRelatedKeysForReport(string.Empty, diItem, sSessionKeys);
                    else
                        arrRelatedDocuments = EvdaBex.CommonWeb.GetRelatedDocumentItems(diItem);

                    // van deze related documenten de linked blobs behalen, lopen langs de related documenten en de linked blobs en de filesize bij elkaar optellen
                    long lltotalBytes = 0;
                    for (Int32 i = 0; i < arrRelatedDocuments.Count; i++)
                    {
                        dsBlobItems = ((GaltaNia.GaltaNia.RelatedDocument)arrRelatedDocuments[i]).DocumentItem.GetBlobItems(string.Empty, true, "IT_SEQUENCE DESC", false);
                        lltotalBytes += CalculateFileSize(dsBlobItems);
                    }
                    llResult = lltotalBytes;
                }

                if (app.Cache.ExpiringCache != null)
                {
                    long[] fileSize = { llResult };
                    app.Cache.ExpiringCache.Insert(sKey, fileSize, null, System.DateTime.Now.AddMinutes(1), System.Web.Caching.Cache.NoSlidingExpiration);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return llResult;
        }

        /// <summary>
        /// Sums the sizes of the blobs whose ITEM_KEY is in the first table. Scans take their size
        /// from the file on disk when it exists; other blobs use GetFileSize. Keys that do not
        /// resolve to a blob are skipped. An exception stops the loop and returns the partial sum.
        /// </summary>
        private static long CalculateFileSize(DataSet dsBlobItems)
        {
            Dorneno.GaltaNia.IGaltaNiaBlob diBlobItem = null;
            long lltotalBytes = 0;

            try
            {
                if (dsBlobItems != null && dsBlobItems.Tables.Count > 0 && dsBlobItems.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsBlobItems.Tables[0].Rows)
                    {
                        diBlobItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), TorraDex.Common.DornenoApp, "BLOB") as Dorneno.GaltaNia.IGaltaNiaBlob;
                        if (diBlobItem != null)
                        {
                            if (diBlobItem.IsScan && EvdaBex.DornenoFSO.FileExists(diBlobItem.FileName))
                            {
                                lltotalBytes += EvdaBex.DornenoFSO.FileLength(diBlobItem.FileName);
                            }
                            else
                            {
                                lltotalBytes += diBlobItem.GetFileSize();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return lltotalBytes;
        }

        /// <summary>
        /// Returns the available books as a '|' (pipe)-separated string for the 
        /// document "Officieel verplaatsen"-action, by assembling the main tree
        /// manually, combining the facets for sRootItemType and FOLDER.
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static string GetDocumentMoveTargetRootBooks(Dorneno.DornenoApp.App app)
        {
            // The move targets are the DOCUMENT roots, then the FOLDER roots, joined with '|'.
            // TrimEnd removes only a trailing separator.
            return (GetDocumentMoveCopyRootBooks(app, "DOCUMENT", true) + "|" + GetDocumentMoveCopyRootBooks(app, "FOLDER", true)).TrimEnd('|');
        }

        /// <summary>
        /// The copy sources are built the same way, but with view rather than add rights.
        /// </summary>
        public static string GetDocumentCopySourceRootBooks(Dorneno.DornenoApp.App app)
        {
            return (GetDocumentMoveCopyRootBooks(app, "DOCUMENT", false) + "|" + GetDocumentMoveCopyRootBooks(app, "FOLDER", false)).TrimEnd('|');
        }

        /// <summary>
        /// The key is per move or copy, root type and language. For example, a move of FOLDER in
        /// language "EN" gives "DMR.FOLDER.EN". The user name is passed to the cache separately.
        /// </summary>
        private static string DocumentMoveCopyRootBooksCacheKey(Dorneno.DornenoApp.App app, string sRootItemType, bool bMove)
        {
            return (bMove ? "DMR" : "DCR") + "." + sRootItemType + "." + app.User.Language;
        }

        /// <summary>
        /// Returns the allowed root books for a root type as a '|'-separated list, cached per user.
        /// An empty result is still stored, but it reads back as empty and is built again on every
        /// call.
        /// </summary>
        public static string GetDocumentMoveCopyRootBooks(Dorneno.DornenoApp.App app, string sRootItemType, bool bMove)
        {
            StringBuilder sbBooks = new StringBuilder();

            try
            {
                string sCacheKey = DocumentMoveCopyRootBooksCacheKey(app, sRootItemType, bMove);

                sbBooks.Append(app.Cache.Get(sCacheKey, app.User.UserName));
                if (sbBooks.Length == 0)
                {
                    // For copies only, the user's existing personal book comes first as
                    // "PERSONAL".
                    if (!bMove && string.Compare(sRootItemType, "DOCUMENT") == 0 && app.Config.HasPersonalDocumentBooks && app.Item.ItemExists(app.User.PersonalBookKey()))
                    {
                        sbBooks.Append("PERSONAL");
                    }

                    // The cached main tree is preferred. The container query runs only when no
                    // main tree XML is cached.
                    if (!TryAppendBooksFromMainTree(app, sRootItemType, sbBooks, bMove))
                    {
                        Dorneno.GaltaNia.IGaltaNiaContainer diRootContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sRootItemType, app, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
                        DataView dvMainRootChildren = diRootContainer.GetMainRootNodeBooks(sRootItemType);
                        if (dvMainRootChildren != null)
                        {
                            foreach (DataRowView drv in dvMainRootChildren)
                            {
                                string sBookKey = EvdaBex.DornenoGlobal.ConvertNullAndTrim(drv["ITEM_KEY"]);
                                if (IsAllowedBook(app, bMove, sBookKey))
                                {
                                    if (sbBooks.Length > 0)
                                        sbBooks.Append('|');
                                    sbBooks.Append(sBookKey);
                                }
                            }
                        }

                        // FOLDER is a virtual main tree root.
                        if (app.Item.HasAccessibleChildContainers(sRootItemType, (bMove ? Dorneno.EvdaBex.DornenoRights.Rights.ADD : Dorneno.EvdaBex.DornenoRights.Rights.VIEW), true, false))
                        {
                            if (sbBooks.Length > 0)
                                sbBooks.Append('|');
                            sbBooks.Append(sRootItemType);
                        }
                    }

                    // The cache entry is grouped under "BOOK-<type>" together with the user name.
                    app.Cache.Add(sbBooks.ToString(), sCacheKey, "BOOK-" + sRootItemType, app.User.UserName);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return sbBooks.ToString();
        }

        /// <summary>
        /// Decides whether a book may be a move target (add rights) or a copy source (view rights).
        /// Folder books need a root-exclusive document book; then edit rights or a child container
        /// with ADD are enough for moves, and view rights or a child container with VIEW for
        /// copies. A key that does not resolve to a container ends in false.
        /// </summary>
        private static bool IsAllowedBook(Dorneno.DornenoApp.App app, bool bMove, string sBookKey)
        {
            bool bResult = false;

            try
            {
                if (!string.IsNullOrEmpty(sBookKey))
                {
                    Dorneno.GaltaNia.IGaltaNiaContainer diContainer = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBookKey, app, "CONTAINER") as Dorneno.GaltaNia.IGaltaNiaContainer;
                    if (diContainer != null && string.Compare(diContainer.ItemType2, "FOLDER", true) == 0)
                    {
                        if (diContainer.RootExclusiveDocumentBook != null)
                        {
                            // A folder is allowed if it supports folders and the following conditions are met:
                            // - move: user has edit rights (and the folder supports folders for that type) or has add access to a child folder
                            // - copy: user has view rights (and the folder supports folders for that type) or has view access to a child folder
                            if (bMove)
                                bResult = (diContainer.Rights.MayEdit || app.Item.HasAccessibleChildContainers(diContainer.ItemKey, Dorneno.EvdaBex.DornenoRights.Rights.ADD, true, false));
                            else
                                bResult = (diContainer.Rights.MayView || app.Item.HasAccessibleChildContainers(diContainer.ItemKey, Dorneno.EvdaBex.DornenoRights.Rights.VIEW, true, false));
                        }
                    }
                    else
                    {
                        bResult = (bMove ? diContainer.Rights.MayAdd : diContainer.Rights.MayView);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return bResult;
        }

        /// <summary>
        /// Assemble the main tree from the cache manually, combining the ONDERHOUDMENU facets
        /// with those from the rootItemType.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="sRootItemType"></param>
        /// <param name="sbBooks"></param>
        /// <param name="bMove"></param>
        /// <returns></returns>
        private static bool TryAppendBooksFromMainTree(Dorneno.DornenoApp.App app, string sRootItemType, StringBuilder sbBooks, bool bMove)
        {
            try
            {
                string sCacheKey = TorraDex.DornenoTreeControl.CacheKey(app, "ONDERHOUDMENU", "MainTreeE", true, false, false, String.Empty);

                string sXml = app.Cache.Get(sCacheKey, app.User.UserName);
                if (!string.IsNullOrEmpty(sXml))
                {
                    XmlDocument xmldocBooks = new XmlDocument();
                    // The cached XML is a fragment of sibling nodes, so it is wrapped in one root
                    // element before parsing.
                    xmldocBooks.LoadXml("<BOOKS>" + sXml + "</BOOKS>");
                    foreach (XmlNode xnChild in xmldocBooks.DocumentElement.ChildNodes)
                    {
                        // NOTE GS-291774: When the root(s) passed are JoinNow-roots (ITEM_KEY in CUSTOMOPTION)
                        // sRootItemType may be "DOCUMENT|FOLDER" (IGaltaNiaContainer.ROOT[S]_EXCLUSIVE_CONTAINER_BOOKS).
                        // Further down in the tree, for these roots ITEM_KEY might be 'DOCUMENT' or 'FOLDER'. The
                        // idea is to return these exclusive roots' keys ('X123', while not showing the actual JoinNow
                        // roots themselves.

                        string sItemKey = EvdaBex.DornenoGlobal.GetAttributeValueFromNode(xnChild, "ITEM_KEY", null);
                        string sChildType = EvdaBex.DornenoGlobal.GetAttributeValueFromNode(xnChild, "CHILD_TYPE", null);
                        bool bHasChildren = EvdaBex.DornenoGlobal.ConvertNullToBool(EvdaBex.DornenoGlobal.GetAttributeValueFromNode(xnChild, "HASCHILDREN", "0"));
                        bool bSelectingDocument = (sRootItemType == "DOCUMENT");
                        // Only nodes with children are considered. For DOCUMENT, a node matches
                        // when its key is the root type; for either type, a node matches when its
                        // CHILD_TYPE equals the root type.
                        if (bHasChildren && ((sItemKey == sRootItemType && bSelectingDocument) || sChildType == sRootItemType))
                        {
                            bool bKeepExclusive = bSelectingDocument;
                            if (sRootItemType == "FOLDER")
                            {
                                // Only if it supports folders or is the ZTC folder. This won't work with JoinNow
                                // because all roots are always being returned it seems (ZTC's root included),
                                // but that doesn't really matter much for error cases.

                                // The ZTC root is also a FOLDER by ITEM_TYPE and CHILD_TYPE.
                                bKeepExclusive = (sItemKey == app.Config.ZtcRootBookKey);
                                if (!bKeepExclusive)
                                    bKeepExclusive = (((Dorneno.GaltaNia.IGaltaNiaContainer) Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sItemKey, app, "CONTAINER")).RootExclusiveDocumentBook != null);
                            }
                            else if (bKeepExclusive && bMove && sItemKey != sRootItemType)
                            {
                                // In a move, the target root(s) need add permissions.
                                // We can't do this in the direct query because we don't know the caller's rights.
                                if (!IsAllowedBook(app, bMove, sItemKey))
                                    bKeepExclusive = false;                                
                            }

                            if (bKeepExclusive)
                            {
                                if (sbBooks.Length > 0)
                                    sbBooks.Append('|');
                                sbBooks.Append(sItemKey);
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Helper method to update the autocomplete properties on the fields where they are active.
        /// </summary>
        /// <param name="CurrentItem">determines the lookup method used: materialized or large lookup</param>
        /// <param name="imgDropDown">img element which holds the development to show a dropdown</param>
        /// <param name="aceDropDown">autocomplete extender which is bound to a textbox</param>
        /// <param name="sServiceMethod">Method used to get the actual autocompletion list (string GetList(string prefixText, int count))</param>
        public static void SetAutoCompleteProperties(Dorneno.GaltaNia.IGaltaNia CurrentItem, System.Web.UI.HtmlControls.HtmlImage imgDropDown, AjaxControlToolkit.AutoCompleteExtender aceDropDown, string sServiceMethod = "GetEmailList")
        {
            // A null item always takes the dropdown path.
            if ((CurrentItem != null) && (string.Compare(CurrentItem.Application.Config.GetGlobalVar("LARGELOOKUP_EMAIL","0"), "1") == 0))
            {
                // Item exists and large lookup for  email-Addresses is set to yes.
                imgDropDown.Visible = false;
                aceDropDown.MinimumPrefixLength = CurrentItem.Application.Config.LookupLength;
            }
            else
            {
                // The client id is JS-encoded with quotes before it goes into the onclick script.
                imgDropDown.Attributes.Add("onclick", "javascript:ShowDropdown(" + Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(aceDropDown.ClientID) + ",this);");
                // On item with no autocomplete yet, we can't use the LARGELOOKUP method, since we cant determine we have a choice list, or just a list of lines.
                aceDropDown.MinimumPrefixLength = 1;
            }

            // Maps the value to the service method
            aceDropDown.ServiceMethod = sServiceMethod;
            aceDropDown.ServicePath = "~/WebServices/AutoCompleteServices.asmx";

            // Set common properties.
            aceDropDown.CompletionListCssClass = "autocomplete_completionListElement";
            aceDropDown.CompletionListItemCssClass = "autocomplete_listItem";
            aceDropDown.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";

            // UseContextKey lets the page pass a context key to the service method along with the
            // prefix.
            aceDropDown.UseContextKey = true;

            // With ';' as delimiter, only the word after the last ';' is completed, so several
            // addresses can be entered in one field.
            aceDropDown.DelimiterCharacters = ";";
            aceDropDown.ShowOnlyCurrentWordInCompletionListItem = true;

            aceDropDown.FirstRowSelected = true;
            
            // Removes the active cell after selecting.
            aceDropDown.OnClientShown = "EditFormOnAutoCompleteShown";
        }

        /// <summary>
        /// Redirects to the main page when the current user lacks the given admin menu right
        /// </summary>
        /// <param name="app"></param>
        /// <param name="menu"></param>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Web.HttpContext.RewritePath(System.String)")]
        public static void ValidateFeaturePage(Dorneno.DornenoApp.App app, EvdaBex.DornenoUser.QuanoBexMenuRights menu)
        {
            try
            {
                if (!app.User.CheckAdminMenuRight(menu))
                    HttpContext.Current.Response.Redirect("MAIN.aspx", true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }
}
