/*
 * Answers two HTTP GET health probes. Liveness returns 200 OK whenever the action is reached,
 * while Readiness returns 200 OK when StringFunctions.ReadinessCheck reports true and 417
 * Expectation Failed when it reports false.
 */
using log4net;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Anywhere365
{
    public class HealthCheckController : ApiController
    {
        private static ILog _logger = LogManager.GetLogger(typeof(HealthCheckController));

        [HttpGet]
        public HttpResponseMessage Liveness()
        {
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [HttpGet]
        public HttpResponseMessage Readiness()
        {
            if (StringFunctions.ReadinessCheck())
            {
                return Request.CreateResponse(HttpStatusCode.OK);
            }
            else
            {
                return Request.CreateResponse(HttpStatusCode.ExpectationFailed);
            }
        }
    }
}
