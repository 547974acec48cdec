/*
 * Registers the MVC HandleErrorAttribute as a global filter, but only when the configuration marks
 * the ZGW API as licensed.
 */
using System.Web.Mvc;
using Dorneno.TorraDex.Common;

namespace Dorneno.Zgw.Drc.Web
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            if (DornenoApp.Config.ZGWAPIIsLicensed)
            {
                filters.Add(new HandleErrorAttribute());
            }
        }
    }
}
