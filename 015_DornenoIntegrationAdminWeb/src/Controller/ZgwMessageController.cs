/*
 * Returns filtered Zgw audit messages. The filter DTO from the request body goes to
 * ZgwMessageManagerService.GetMessages, which also reports a total count through an out parameter.
 * A successful answer has the shape { Messages, TotalCount }, and exceptions give a logged 500.
 */
using log4net;
using System;
using System.Web.Http;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Util;
using Dorneno.Integrations.Admin.Services;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class ZgwMessageController : BaseController
    {
        private readonly ZgwMessageManagerService zgwMessageService;

        private static ILog logger = LogManager.GetLogger(typeof(ZgwMessageController));

        public ZgwMessageController()
            : base()
        {
            this.zgwMessageService = new ZgwMessageManagerService(this.Context);
        }


        [HttpPost]
        [Route("api/zgw/GetZgwAuditMessages")]
        public IHttpActionResult GetMessages([FromBody] ZgwMessageDto filter)
        {
            try
            {
                // The count starts at zero and is overwritten by the service's out parameter.
                int totalCount = 0;
                ZgwMessageResponseDto response = this.zgwMessageService.GetMessages(filter, out totalCount);

                // When there are no records, a fresh empty ZgwMessageResponseDto replaces the
                // service's response, while the total count is still passed through. A null
                // response object throws here and ends in the 500 path.
                if (response.Records != null && response.Records.Count > 0)
                {
                    return Ok(new { Messages = response, TotalCount = totalCount });
                }
                return Ok(new { Messages = new ZgwMessageResponseDto(), TotalCount = totalCount });
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, and GCUtil.Collect is then called on every dispose.
            base.Dispose(disposing);

            GCUtil.Collect(GCUtil.EmptyInterval);
        }


    }
}
