/*
 * Shows full-text search results through the dsr control using two requests. A request carrying
 * Query runs the search, stores a non-empty result DataSet in session under a fresh key, and
 * redirects back with only SessionStateKey. The follow-up request passes that key to dsr, which
 * reads the results.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Security.Application;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
    public partial class SearchResults : DornenoBasePage
    {
        /// <summary>
        /// The three script files are registered in PreInit, before Init and Load run.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.FullText.js");
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.AddWebFonts(Header);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Language = DornenoApp.User.Language;

            //First try to get the query for the SearchEngine.
            string sQuery = Sanitizer.GetSafeHtmlFragment(Request.QueryString["Query"]);
            // An empty query takes the else branch, which is the path taken after the redirect.
            if (sQuery.Length > 0)
            {
                Common.SetSelectedSearchMode(Common.SearchMode.SEARCHENGINE);

                TorraDex.FullTextSearch ft = new TorraDex.FullTextSearch(DornenoApp);
                ft.Query(sQuery);
                DataSet ds = ft.Results;
                // With no tables or no rows, nothing is stored or redirected, and dsr gets no
                // session key on this request.
                if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    //Because the results are too much to store in a cookie we store them in a session and redirect the session state key to SearchResults.aspx.
                    string sSessionStateKey = DornenoGlobal.DornenoGetUID();
                    // Without session state, the results are discarded and the page renders
                    // without a key.
                    if (HttpContext.Current.Session != null)
                    {
                        Session[sSessionStateKey] = ds;
                        // Passing true ends the response here, and the return stops the rest of
                        // Page_Load in any case.
                        Response.Redirect("~/Searchresults.aspx?SessionStateKey=" + sSessionStateKey, true);
                        return;
                    }
                }
            }
            else
            {
                dsr.SessionStateKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["SessionStateKey"]);
            }

            //Set the item count string.
            dsr.ItemCountText = (string)GetGlobalResourceObject("SydaFen", "SearchResults_ItemCountText");
        }
    }
}
