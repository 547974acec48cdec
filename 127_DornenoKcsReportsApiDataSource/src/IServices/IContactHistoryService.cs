/*
 * Declares the asynchronous contact history operations: a filtered list with a matching count that
 * takes the same options type, and separate lookups for questions, answers, tags and
 * question-answer relations, each returning its own result type.
 */
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Reports.ApiDataSource.IServices
{
    public interface IContactHistoryService
    {

        Task<IEnumerable<ApiContactHistoryDto>> GetContactHistories(GetContactHistoriesOptions options);

        Task<int> GetContactHistoriesCount(GetContactHistoriesOptions options);

        Task<GetQuestionsResult> GetQuestions(GetContactBaseOptions options);

        Task<GetAnswersResult> GetAnswers(GetContactBaseOptions options);

        Task<GetContactTagsResult> GetTags(GetContactBaseOptions options);

        Task<GetQuestionAnswerRelationsResult> GetQuestionAnswerRelations(GetQuestionAnswerRelationsOptions options);

    }
}
