/*
 * Exposes the stored configuration settings over HTTP: a GET on api/configuration returns whatever
 * ConfigurationService.GetConfigurations yields, and a POST to the same route hands a list of
 * Setting DTOs to SaveConfigurations. Both actions log any exception and answer with a bare 500,
 * so the client never sees the error text.
 */
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Util;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class ConfigurationController : BaseController
    {
        private readonly ConfigurationService configurationService;
        private static ILog logger = LogManager.GetLogger(typeof(ConfigurationController));

        public ConfigurationController() : base()
        {
            // The service is built from the base controller's Context. Web API creates one
            // controller per request, so each request gets its own service.
            this.configurationService = new ConfigurationService(this.Context);
        }

        /// <summary>
        /// Get the configurations
        /// </summary>
        [HttpGet]
        [Route("api/configuration")]
        public IHttpActionResult GetConfigurations()
        {
            try
            {
                var settings = this.configurationService.GetConfigurations();
                return Ok(settings);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// The settings list is bound from the request body. A body that does not bind reaches
        /// SaveConfigurations as null, and what happens then is up to that method.
        /// </summary>
        [HttpPost]
        [Route("api/configuration")]
        public IHttpActionResult SaveConfigurations(List<Dorneno.Integrations.Admin.Dtos.Setting> settings)
        {
            try
            {
                this.configurationService.SaveConfigurations(settings);
                return Ok();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }
    }
}
