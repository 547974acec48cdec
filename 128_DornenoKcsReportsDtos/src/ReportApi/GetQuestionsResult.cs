/*
 * Question list result of title and id pairs, with a TotalCount set independently of the items.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetQuestionsResult
    {
        public IEnumerable<ApiContactQuestionDto> Questions { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiContactQuestionDto
    {
        public string Title { get; set; }
        public string Id { get; set; }
    }
}
