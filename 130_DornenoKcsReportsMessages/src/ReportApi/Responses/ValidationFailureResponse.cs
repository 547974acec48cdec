/*
 * Collects validation errors as pairs of property name and message; Errors starts as an empty list
 * rather than null.
 */
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Messages.ReportApi.Responses
{
    public class ValidationFailureResponse
    {
        public IEnumerable<ValidationResponse> Errors { get; set; } = new List<ValidationResponse>();
    }

    public class ValidationResponse
    {
        public string PropertyName { get; set; }

        public string Message { get; set; }
    }
}
