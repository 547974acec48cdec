/*
 * Links each question, by id and title, to its list of ApiContactAnswerDto answers; the result
 * adds a TotalCount set apart from the sequence.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetQuestionAnswerRelationsResult
    {
        public IEnumerable<ApiContactQuestionAnswerRelationDto> QuestionAnswerRelationDtos { get; set; }
        public int TotalCount { get; set; }
    }

    public class ApiContactQuestionAnswerRelationDto
    {
        public string QuestionId { get; set; }
        public string QuestionTitle { get; set; }
        /// <summary>
        /// Answers is not initialised and is null until assigned.
        /// </summary>
        public List<ApiContactAnswerDto> Answers { get; set; }
    }
}
