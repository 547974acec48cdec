using SydaFen.RestApi.Model;
using System.Net;
using Microsoft.Web.Http;
using System.Collections.Generic;
using System.Web.Http;
using SydaFen.RestApi.Services.Config;

namespace SydaFen.RestApi.Controllers
{
    [ApiVersion("1.0")]
    public class ConfigController : BaseController
    {
        private IConfigService m_Svc;
        /// <summary>
        /// The injected service gets this controller's App on first use.
        /// </summary>
        private IConfigService ConfigService
        {
            get
            {
                if (m_Svc.App == null) m_Svc.App = App;
                return m_Svc;
            }
        }

        /// <summary>
        /// Creates a instance of <see cref="ConfigController"/>
        /// Built in dependency resolver will inject <see cref="IConfigService"/> instance to inject into this constructor.
        /// <param name="svc">IConfigService</param>
        /// </summary>
        /// 
        public ConfigController(IConfigService svc)
        {
            this.m_Svc = svc;
        }

        /// <summary>
        /// Retrieves the list of allowed volume types
        /// </summary>
        /// <remarks>
        /// <para>Demonstrates getting a list of volume types which are allowed for the case type</para>
        /// <para>To retrieve this information, the call needs to be done to https://{domian-name}/api/v1/config</para>
        /// <para>Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/config")]
        public IEnumerable<Config> GetAllConfigs()
        {
            // Whatever the service returns is passed straight through.
            return ConfigService.GetAllConfigs();
        }

        /// <summary>
        ///  Retrieves details of specific volume type 
        /// </summary>
        /// <remarks>
        /// <para>Demonstrates getting details of a specific volume type which is allowed for the case type</para>
        /// <para>To retrieve this information, the call needs to be done to </para><para> https://{domian-name}/api/v1/config/{id} </para>
        /// <para> Where id is the container version ID </para>
        /// <para>Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <param name="id">Container version ID</param>
        /// <response code="200">Get details for requested container version id</response>
        /// <response code="404">Container version id not found</response>
        [HttpGet]
        [Route("api/v{api-version:apiVersion}/config/{id}")]
        public Config GetConfigById(string id)
        {
            // An unknown id (null from the service) is answered with 404 Not Found.
            var config = ConfigService.GetConfigById(id);
            if (config == null) throw new HttpResponseException(HttpStatusCode.NotFound);
            return config;
        }
        
        /// <summary>
        /// Retrieves the current version of the Rest API app.
        /// </summary>
        /// <remarks>
        /// <para>Demonstrates getting the API version</para>
        /// <para>To retreive this information, the call needs to be done to</para>
        /// <para>http://{hostname}/api/v1/version</para>
        /// <para>Please  note api-version is mandatory parameter to be used with all routes </para>
        /// </remarks>
        /// <response code="200">Ok</response>
        [Route("api/v{api-version:apiVersion}/version")]
        [HttpGet]
        public IHttpActionResult GetCurrentApiVersion()
        {
            // Returns the configured DllVersion string as the response body.
            return Ok(App.Config.DllVersion);
        }
    }
}
