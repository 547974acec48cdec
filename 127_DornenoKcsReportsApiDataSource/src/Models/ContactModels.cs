/*
 * Option types for report queries that share sorting and paging through BaseOptions, whose
 * constructor starts at page 1 with 20 rows. GetContactHistoriesOptions adds a date range and
 * several filters, GetQuestionAnswerRelationsOptions adds a question id, and GetContactBaseOptions
 * adds nothing.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Reports.ApiDataSource.Models
{
    public class BaseOptions
    {
        public string SortField { get; set; }
        public SortOrder? SortOrder { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }

        public BaseOptions()
        {
            // These defaults pass ApplyPaging's positive check, so paging applies unless a caller
            // sets zero.
            PageNumber = 1;
            PageSize = 20;
        }
    }

    public class GetContactHistoriesOptions : BaseOptions
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public ContactTypeOption ContactTypeOption { get; set; }
        public string DepartmentId { get; set; }
        public string Location { get; set; }
        public string CustomerRole { get; set; }
        public string UserRoleId { get; set; }
        public string LocalGroupId { get; set; }
        public bool IsWeekendIncluded { get; set; }
    }

    public class GetContactBaseOptions : BaseOptions
    {

    }

    public class GetQuestionAnswerRelationsOptions : BaseOptions
    {
        public string QuestionId { get; set; }
    }
}
