/*
 * Answer list result: a sequence of name and id pairs plus a TotalCount that is set independently,
 * so it need not equal the number of items in Answers.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetAnswersResult
    {
        public IEnumerable<ApiContactAnswerDto> Answers { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiContactAnswerDto
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
