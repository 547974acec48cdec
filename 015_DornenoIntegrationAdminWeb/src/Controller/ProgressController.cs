/*
 * Lets a client poll an operation's progress with the token issued when it started, returning
 * whatever ProgressService.GetProgress yields. Any failure becomes a 400 that carries the
 * innermost exception's message, and nothing is logged.
 */
using Dorneno.Integrations.Admin.Services;
using System;
using System.Web.Http;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class ProgressController : BaseController
    {
        private readonly ProgressService progressService;

        public ProgressController()
            : base()
        {
            this.progressService = new ProgressService(Context);
        }

        [Route("api/progress/{token}")]
        [HttpGet]
        public IHttpActionResult GetProgress(string token)
        {
            try
            {
                var result = this.progressService.GetProgress(token); 
                return Ok(result);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.GetBaseException().Message);
            }
        }
    }
}
