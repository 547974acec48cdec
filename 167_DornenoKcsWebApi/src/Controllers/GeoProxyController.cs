/*
 * Hands each GET to GeoProxyService, which works on the current HttpContext directly. The action
 * only maps the service's outcome to a status code.
 */
using Dorneno.Kcs.Web.Api.Security;
using Dorneno.Kcs.Web.Api.Services;
using System;
using System.Web;
using System.Web.Http;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Web.Api.Controllers
{
    [KcsAuthorize]
    public class GeoProxyController : BaseController
    {
        private readonly GeoProxyService _geoProxyService;

        public GeoProxyController()
        {
            _geoProxyService = new GeoProxyService();
        }

        #region http call to Dorneno.geo
        /// <summary>
        /// Proxy for Dorneno.geo
        /// </summary>
        [HttpGetAttribute]
        public async Task<IHttpActionResult> Get()
        {
            try
            {
                // A true result gives 200 and a false result gives 400.
                bool ret = await _geoProxyService.ProcessRequest(System.Web.HttpContext.Current);
                if (ret)
                {
                    return Ok();
                }
                return BadRequest();
            }
            catch (Exception)
            {
                // Any exception from the service, of whatever type, is reported as 404 with no
                // detail.
                return NotFound();
            }
        }
        #endregion
    }
}
