/*
 * Exposes HTTP endpoints for reading and changing an instance's log level, deleting its logs, and
 * listing logs by session or by instance and date range. Each action passes its route or query
 * values straight to an ApplicationLogService built on the ServiceContext that BaseController
 * creates. It then maps the outcome to a status: 200 with the result, 404 for the list queries
 * when nothing comes back, and a bare 500 after logging any exception. Authorization comes from
 * the ApiAuthorize filter declared on BaseController.
 */
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Diagnostics;
using log4net;
using System;
using System.Net.Http;
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class ApplicationLogController : BaseController
    {
        private static ILog logger = LogManager.GetLogger(typeof(ApplicationLogController));
        private ApplicationLogService applicationLogService;

        public ApplicationLogController() : base()
        {
            // The base constructor has already run, so Context is set here; the service shares
            // that context, which is disposed along with the controller.
            applicationLogService = new ApplicationLogService(this.Context);
        }

        [HttpPost,Route("api/applicationLog/SetLogLevel/{instanceId}/{logLevel}")]
        public IHttpActionResult SetLogLevel(string instanceId, string logLevel)
        {
            try
            {
                var result = applicationLogService.SetLogLevel(instanceId, logLevel);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // The exception is only logged; the client gets a 500 with no detail in the body.
                return InternalServerError();
            }
        }

        [HttpGet, Route("api/applicationLog/GetLogLevel/{instanceId}")]
        public IHttpActionResult GetLogLevel(string instanceId)
        {
            try
            {
                var result = applicationLogService.GetLogLevel(instanceId);
                return Ok(result);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        [HttpPost, Route("api/applicationLog/DeleteLogs/{instanceId}")]
        public IHttpActionResult DeleteLogs(string instanceId)
        {
            {
                try
                {
                    // The route is named DeleteLogs but the call made is DeleteDebugLogs; success
                    // returns an empty 200.
                    applicationLogService.DeleteDebugLogs(instanceId);
                    return Ok();
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    return InternalServerError();
                }
            }
        }

        /// <summary>
        /// Get ApplicationLogs by SessionId
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        [HttpGet, Route("api/applicationLog/GetLogsBySessionId/{sessionId}")]
        public IHttpActionResult GetLogsBySessionId(string sessionId)
        {
            try
            {
                var result = applicationLogService.GetLogsBySessionId(sessionId);
                // A null result and an empty list both become 404, so a caller cannot tell an
                // unknown session from one with no entries.
                if (result != null && result.Count > 0) {
                    return Ok(result);
                } 
                return NotFound();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// The route template has no placeholders, so instanceId, startDate and endDate are bound
        /// from the query string.
        /// </summary>
        [HttpGet,Route("api/applicationLog/GetLogsByInstanceId")]
        public IHttpActionResult GetLogsByInstanceId(string instanceId, DateTime startDate, DateTime endDate)
        {
            try
            {
                var instanceLogs = applicationLogService.GetLogsByInstanceId(instanceId, startDate, endDate);
                if (instanceLogs != null && instanceLogs.Count > 0)
                {
                    return Ok(instanceLogs);
                }
                return NotFound();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }
    }
}
