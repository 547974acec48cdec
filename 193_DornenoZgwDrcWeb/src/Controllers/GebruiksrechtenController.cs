using Dorneno.Zgw.Drc.Interfaces;
using Microsoft.Web.Http;
using Swashbuckle.Swagger.Annotations;
using System.Web;
using System.Web.Http;

namespace Dorneno.Zgw.Drc.Web.Controllers
{
    [ApiVersion("1.0")]
    public partial class GebruiksrechtenController : DrcBaseController, IGebruiksrechtenController
    {
    }
}
