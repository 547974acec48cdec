/*
 * Serves the popular items report through a single GET endpoint behind a popular-item authorize
 * attribute with AccessType "read". The request is mapped to options, which drive both the item
 * query and a separate count query. The response is then built from both.
 */
using log4net;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Asp.Versioning;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;
using Dorneno.Kcs.Web.ReportApi.Mapping;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Dorneno.Kcs.Web.ReportApi.Authorization;

namespace Dorneno.Kcs.Web.ReportApi.Controllers
{
    [ApiVersion("1.0")]
    [PopularItemAuthorize(AccessType = "read") ]
    public class PopularItemsController : ApiController
    {
        private readonly IPopularItemService _popularItemService;
        private readonly ILog _logger;

        public PopularItemsController(IPopularItemService popularItemService)
        {
            _popularItemService = popularItemService;
            _logger = LogManager.GetLogger(typeof(PopularItemsController));
        }

        [Route("api/PopularItems")]
        [HttpGet]
        [ResponseType(typeof(PopularItemsResponse))]
        public async Task<IHttpActionResult> Get([FromUri] GetPopularItemsRequest request)
        {
            _logger.Debug("Received request for PopularItems");

            var options = request.MapToGetPopularItemsOptions();

            // Items and count come from two sequential calls with the same options, so both
            // reflect the same filters.
            var popularItems = await _popularItemService.GetPopularItems(options);
            var totalCount = await _popularItemService.GetPopularItemsCount(options);

            var response = popularItems.MapToPopularItemsResponse(options, totalCount);

            return Ok(response);
        }
    }
}
