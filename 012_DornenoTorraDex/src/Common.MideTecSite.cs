// The MideTec site's (011) names for the TorraDex site's members: DecosApp is the old name of the engine application.
using System.Web;

namespace Dorneno.TorraDex
{
  public partial class Common
  {
    /// <summary>The current engine application (DornenoApp, under its old name).</summary>
    public static Dorneno.DornenoApp.App DecosApp
    {
      get { return DornenoApp; }
    }

    /// <summary>Sends the browser to the URL and ends the request without aborting the thread, so that callers' catch blocks are not hit.</summary>
    public static void Redirect(string sUrl)
    {
      HttpContext context = HttpContext.Current;
      context.Response.Redirect(sUrl, false);
      context.ApplicationInstance.CompleteRequest();
    }

    /// <summary>Adds a link element (an icon) to the page's header, for every medium and without a title.</summary>
    public static void AddLink(System.Web.UI.Page page, string sRel, string sType, string sSizes, string sHRef)
    {
      AddLink(page, sRel, sType, sSizes, sHRef, null, null);
    }
  }
}
