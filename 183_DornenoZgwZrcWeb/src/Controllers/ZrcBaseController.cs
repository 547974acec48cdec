using Dorneno.Zgw.Audit.Filters;
using Dorneno.Zgw.Base.Controllers;
using Dorneno.Zgw.Zrc.ActionFilters;

namespace Dorneno.Zgw.Zrc.Web.Controllers
{
    /// <summary>
    /// Base class for all ZRC controllers
    /// </summary>
    [ValidateModel]
    [ExceptionFilter]
    [ZgwAuditFilter]
    public class ZrcBaseController : BaseController
    {
    }
}
