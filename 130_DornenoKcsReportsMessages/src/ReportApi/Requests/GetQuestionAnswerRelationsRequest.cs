/*
 * Request for question-answer relations keyed by one QuestionId string.
 */
namespace Dorneno.Kcs.Reports.Messages.ReportApi.Requests
{
    public class GetQuestionAnswerRelationsRequest : BaseRequest
    {
        public string QuestionId { get; set; }
    }
}
