/*
 * Stores two per-user search preferences through script-callable web methods, and each method
 * returns false without changing anything when the caller is not authenticated. One method records
 * whether a visualization option is shown, as "1" or "0" under a user variable keyed by the option
 * ID. The other maps a mode name onto a search mode.
 */
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Dorneno.TorraDex;

namespace Dorneno.TorraDex.DornenoFullTextControls
{
    [WebService(Namespace = "http://www.vendor.example/webservices")]
    [ScriptService]
    public class SearchServices : System.Web.Services.WebService
    {
        [WebMethod]
        public bool AddOrRemoveVisualizationOption(string sID, bool bVisible)
        {
            if (!User.Identity.IsAuthenticated)
                return false;

            // An empty ID stores nothing and returns false. For example, sID "grid" with bVisible
            // true stores "1" under "VISOPTION_grid".
            if (sID.Length > 0)
            {
                Common.DornenoApp.User.SetUserVar("VISOPTION_" + sID, (bVisible ? "1" : "0"));
                return true;
            }
            return false;
        }

        [WebMethod]
        public bool SetSelectedSearchMode(string sSelectedSearchMode)
        {
            if (!User.Identity.IsAuthenticated)
                return false;

            switch (sSelectedSearchMode)
            {
                case "AdvancedSearch": Common.SetSelectedSearchMode(Common.SearchMode.AdvancedSearch); break;
                case "CatchwordSearch": Common.SetSelectedSearchMode(Common.SearchMode.CatchwordSearch); break;
                // String switch matching is case-sensitive, so null, "advancedsearch" and any
                // unknown name all select simple search, and the method still reports true.
                default: Common.SetSelectedSearchMode(Common.SearchMode.SimpleSearch); break;
            }
            return true;
        }
    }
}
