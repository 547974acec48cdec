/*
 * Report API shape for contact histories: the result pairs a sequence of ApiContactHistoryDto with
 * a TotalCount. Each item is a flattened counterpart of ContactHistoryDto that carries only
 * strings, dates and one flag. The enums of ContactHistoryDto appear here only through their text
 * fields, and durations only as SessionTime.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Dtos.ReportApi
{
    public class GetContactHistoriesResult
    {
        public IEnumerable<ApiContactHistoryDto> ContactHistoryDto { get; set; }
        /// <summary>
        /// TotalCount is set independently of ContactHistoryDto, so it need not equal that
        /// sequence's length.
        /// </summary>
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Compared with ContactHistoryDto, it lacks CreatedBy, DepartmentName, DurationTime and the
    /// numeric durations.
    /// </summary>
    public class ApiContactHistoryDto
    {
        public string ContactHistoryId { get; set; }
        public string ContactTypeText { get; set; }
        public string ContactSourceText { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public string HandleTypeText { get; set; }
        public string CreatedById { get; set; }
        public string CustomerRole { get; set; }
        public string ProductId { get; set; }
        public string CreatedByName { get; set; }
        public string ThemepageId { get; set; }
        public string PhoneId { get; set; }
        public bool IsPrivateMessage { get; set; }
        public string SessionTime { get; set; }
        public string ContactTypeSource { get; set; }
        public string Tags { get; set; }
        public string QuestionFreeText { get; set; }
        public string AnswerFreeText { get; set; }
        public string ContactEmail { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string CaseNumber { get; set; }
        public string RoleId { get; set; }
        public string ForwardedToTypeText { get; set; }
        public string ForwardedTo { get; set; }
        public string HandledOnBehalfTypeText { get; set; }
        public string HandledOnBehalf { get; set; }
        public string Notes { get; set; }
        public string ForwardedToName { get; set; }

        public string Location { get; set; }
        public string Mailbox { get; set; }
        public string LocalGroup { get; set; }

    }
}
