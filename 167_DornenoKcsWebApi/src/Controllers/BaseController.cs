/*
 * Base for the API controllers; it adds only a constant holding the [controller] route token.
 */
using System.Net.Http;
using System.Web.Http;
using Dorneno.Kcs.Web.Api.Models;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    public class BaseController : ApiController
    {
        public const string APIROUTEPREFIX = "[controller]";
    }
}
