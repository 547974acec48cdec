/*
 * Supplies the page's localized loading text, HTML-encoded, through LoadingMsg for the markup.
 */
using Dorneno.TorraDex;
using System.Web;

namespace Dorneno.SydaFen
{
    public class TabletLoading : DornenoBasePage
    {
        protected string LoadingMsg
        {
            get
            {
                return HttpUtility.HtmlEncode(CommonShared.DornenoApp.LoadString("LOADING"));
            }
        }
    }
}
