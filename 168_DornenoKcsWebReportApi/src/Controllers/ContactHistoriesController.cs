/*
 * Serves read-only contact history report data through GET endpoints. Each action binds
 * query-string parameters to a request object, maps it to service options and awaits
 * IContactHistoryService. It then maps the result back to a response, passing the same options and
 * a total count to the response mapper. The class-level filter turns FluentValidation
 * ValidationException errors into 400 responses, and the authorize attribute with AccessType
 * "read" applies to every action.
 */
using log4net;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Asp.Versioning;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses.ContactHistories;
using Dorneno.Kcs.Web.ReportApi.Mapping;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Dorneno.Kcs.Web.ReportApi.Authorization;

namespace Dorneno.Kcs.Web.ReportApi.Controllers
{
    [ApiVersion("1.0")]
    [ValidationExceptionFilter]
    [ContactHistoryAuthorize(AccessType = "read")]
    public class ContactHistoriesController : ApiController
    {
        private readonly IContactHistoryService _contactHistoryService;
        private readonly ILog _logger;

        public ContactHistoriesController(IContactHistoryService contactHistoryService)
        {
            _contactHistoryService = contactHistoryService;
            _logger = LogManager.GetLogger(typeof(ContactHistoriesController));
        }

        /// <summary>
        /// Questions, Answers and Tags take the plain BaseRequest and share
        /// MapToGetContactBaseOptions. For each of them, the service returns the items and the
        /// total count in one result.
        /// </summary>
        [Route("api/ContactHistories/Questions")]
        [HttpGet]
        [ResponseType(typeof(QuestionsResponses))]
        public async Task<IHttpActionResult> Questions([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for Questions");

            var options = request.MapToGetContactBaseOptions();
            var questionsResult = await _contactHistoryService.GetQuestions(options);

            var response = questionsResult.Questions.MapToGetQuestionsResponse(options, questionsResult.TotalCount);

            return Ok(response);
        }

        [Route("api/ContactHistories/Answers")]
        [HttpGet]
        [ResponseType(typeof(AnswersResponses))]
        public async Task<IHttpActionResult> Answers([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for Answers");

            var options = request.MapToGetContactBaseOptions();
            var answersResult = await _contactHistoryService.GetAnswers(options);

            var response = answersResult.Answers.MapToGetAnswersResponse(options, answersResult.TotalCount);

            return Ok(response);
        }

        /// <summary>
        /// Uses its own request type and mapper, so parameters specific to relations reach the
        /// options. The result again holds both the rows and the total count.
        /// </summary>
        [Route("api/ContactHistories/QuestionAnswerRelations")]
        [HttpGet]
        [ResponseType(typeof(QuestionAnswerRelationsResponses))]
        public async Task<IHttpActionResult> QuestionAnswerRelations([FromUri] GetQuestionAnswerRelationsRequest request)
        {
            _logger.Debug("Received request for QuestionAnswerRelations");

            var options = request.MapToGetQuestionAnswerRelationOptions();
            var relationsResult = await _contactHistoryService.GetQuestionAnswerRelations(options);

            var response = relationsResult.QuestionAnswerRelationDtos.MapToGetQuestionAnswerRelationsResponse(options, relationsResult.TotalCount);

            return Ok(response);
        }

        [Route("api/ContactHistories")]
        [HttpGet]
        [ResponseType(typeof(ContactHistoriesResponses))]
        public async Task<IHttpActionResult> Get([FromUri] GetContactHistoriesRequest request)
        {
            _logger.Debug("Received request for GetContactHistoriesRequest");

            // A null request is rejected before mapping, so the mapper never receives null.
            if (request == null)
            {
                return BadRequest("StartDate and EndDate are required.");
            }

            var options = request.MapToGetContactHistoriesOptions();

            // Rows and total come from two separate service calls with the same options, awaited
            // one after the other. The other actions here get both from a single result.
            var contactHistoryDtos = await _contactHistoryService.GetContactHistories(options);
            var totalCount = await _contactHistoryService.GetContactHistoriesCount(options);

            var response = contactHistoryDtos.MapToGetContactHistoriesResponse(options, totalCount);

            return Ok(response);
        }

        [Route("api/ContactHistories/Tags")]
        [HttpGet]
        [ResponseType(typeof(TagsResponses))]
        public async Task<IHttpActionResult> Tags([FromUri] BaseRequest request)
        {
            _logger.Debug("Received request for Tags");

            var options = request.MapToGetContactBaseOptions();
            var tagsResult = await _contactHistoryService.GetTags(options);

            var response = tagsResult.Tags.MapToGetTagsResponse(options, tagsResult.TotalCount);

            return Ok(response);
        }
    }
}
