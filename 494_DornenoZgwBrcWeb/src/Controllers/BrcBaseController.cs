/*
 * Gives the BRC controllers one common base whose class attributes attach model validation,
 * exception handling and audit filtering, on top of the shared BaseController behaviour.
 */
using System.Net.Http;



using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using System.Net.Http.Formatting;
using System.Web.Http.Description;
using Dorneno.Zgw;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Headers;
using Dorneno.Zgw.Base.Controllers;
using Dorneno.Zgw.Audit.Filters;
using Dorneno.Zgw.Zrc.ActionFilters;

namespace Dorneno.Zgw.Brc.Web.Controllers
{
    [ValidateModelAttribute]
    [ExceptionFilter]
    [ZgwAuditFilter]
    public class BrcBaseController : BaseController
	{
		public BrcBaseController() : base()
        {
		}
	}
}
