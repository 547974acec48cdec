/*
 * Registers MVC's HandleErrorAttribute globally, applying its error handling to every MVC action.
 */
using System.Web;
using System.Web.Mvc;

namespace Dorneno.Zgw.Zrc.Web
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
