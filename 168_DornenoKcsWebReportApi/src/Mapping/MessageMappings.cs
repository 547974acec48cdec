/*
 * Turns report API request messages into the option objects that drive report queries, and wraps
 * returned DTO sequences in paged response messages. Each request-to-options method copies that
 * request's filters and paging and splits SortBy into a field name and a direction. Each response
 * method takes the DTOs, the options object used for the query and a caller-supplied total, so a
 * call goes request, MapTo…Options, query, MapTo…Response with the same options. The methods keep
 * no state; each call builds a new object.
 */
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses;
using Dorneno.Kcs.Reports.Messages.ReportApi.Responses.ContactHistories;
using System.Collections.Generic;

namespace Dorneno.Kcs.Web.ReportApi.Mapping
{
    /// <summary>
    /// Static extension methods, so callers write request.MapTo…() or dtos.MapTo…(). Every sort
    /// mapping uses the same rule: a null SortBy gives SortOrder.None and a null SortField. A
    /// leading "-" gives Descending. Anything else gives Ascending. Trim strips '+' and '-' from
    /// both ends of the field name, so "-StartDate" gives StartDate and Descending, "+Name" gives
    /// Name and Ascending, and "Name-" gives Name and Ascending.
    /// </summary>
    public static class MessageMappings
    {
        /// <summary>
        /// Copies the contact-history filters (date range, contact type, department, location,
        /// customer role, user role, local group, weekend flag) plus paging and sort. A null
        /// request gives a GetContactHistoriesOptions with only the type's own defaults, not the 1
        /// and 20 paging fallback used by the task, mailbox, popular-item and base mappings.
        /// </summary>
        public static GetContactHistoriesOptions MapToGetContactHistoriesOptions(this GetContactHistoriesRequest request)
        {
            // The null arm is matched first, so the discard arm, which reads request's members,
            // only runs on a non-null request.
            return request switch
            {
                null => new GetContactHistoriesOptions(),
                _ => new GetContactHistoriesOptions()
                {
                    StartDate = request.StartDate,
                    EndDate = request.EndDate,
                    ContactTypeOption = request.ContactTypeOption,
                    DepartmentId = request.DepartmentId,
                    Location = request.Location,
                    CustomerRole = request.CustomerRole,
                    UserRoleId = request.UserRoleId,
                    LocalGroupId = request.LocalGroupId,
                    IsWeekendIncluded = request.IsWeekendIncluded,

                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// Only QuestionId is copied as a filter, beside paging and sort. A null request gives
        /// default options, so QuestionId keeps its type default.
        /// </summary>
        public static GetQuestionAnswerRelationsOptions MapToGetQuestionAnswerRelationOptions(this GetQuestionAnswerRelationsRequest request)
        {
            return request switch
            {
                null => new GetQuestionAnswerRelationsOptions(),
                _ => new GetQuestionAnswerRelationsOptions()
                {
                    QuestionId = request.QuestionId,

                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// Takes any BaseRequest but reads only its paging and SortBy, so filters on a derived
        /// request are not carried into the options. A null request gives unmodified
        /// GetContactBaseOptions.
        /// </summary>
        public static GetContactBaseOptions MapToGetContactBaseOptions(this BaseRequest request)
        {
            return request switch
            {
                null => new GetContactBaseOptions(),
                _ => new GetContactBaseOptions()
                {
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// PageNumber and PageSize come from options, not from the request, so the response reports
        /// the paging the query used. After a null request, these are the option type's defaults.
        /// TotalCount is not checked against the item count; the caller must pass the full match
        /// count, not the page size.
        /// </summary>
        public static QuestionsResponses MapToGetQuestionsResponse(this IEnumerable<ApiContactQuestionDto> questions, GetContactBaseOptions options, int totalCount)
        {
            return new QuestionsResponses()
            {
                Items = questions,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Same shape as the question mapping. The answers response takes its paging from
        /// GetContactBaseOptions and its total from the caller.
        /// </summary>
        public static AnswersResponses MapToGetAnswersResponse(this IEnumerable<ApiContactAnswerDto> answerDtos, GetContactBaseOptions options, int totalCount)
        {
            return new AnswersResponses()
            {
                Items = answerDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Needs the GetQuestionAnswerRelationsOptions from MapToGetQuestionAnswerRelationOptions
        /// so the reported paging matches the query that produced qaRelationDtos.
        /// </summary>
        public static QuestionAnswerRelationsResponses MapToGetQuestionAnswerRelationsResponse(this IEnumerable<ApiContactQuestionAnswerRelationDto> qaRelationDtos, GetQuestionAnswerRelationsOptions options, int totalCount)
        {
            return new QuestionAnswerRelationsResponses()
            {
                Items = qaRelationDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Tags reuse GetContactBaseOptions, as questions and answers do, so one
        /// MapToGetContactBaseOptions result can serve any of the three listings.
        /// </summary>
        public static TagsResponses MapToGetTagsResponse(this IEnumerable<ApiContactTagDto> tagDtos, GetContactBaseOptions options, int totalCount)
        {
            return new TagsResponses()
            {
                Items = tagDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Items are the contact-history DTOs. Paging comes from the history options built from the
        /// same request.
        /// </summary>
        public static ContactHistoriesResponses MapToGetContactHistoriesResponse(this IEnumerable<ApiContactHistoryDto> contactAnswerDtos, GetContactHistoriesOptions options, int totalCount)
        {
            return new ContactHistoriesResponses()
            {
                Items = contactAnswerDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Location is the only filter copied. A null request gives GetEmployeesOptions with type
        /// defaults and no sort.
        /// </summary>
        public static GetEmployeesOptions MapToGetEmployeesOptions(this GetEmployeesRequest request)
        {
            return request switch
            {
                null => new GetEmployeesOptions(),
                _ => new GetEmployeesOptions
                {
                    Location = request.Location,
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// count is the total number of matching employees, not the length of employeeResponses. It
        /// lets the client work out the page count, for example 45 with PageSize 20 gives three
        /// pages.
        /// </summary>
        public static EmployeesResponse MapToGetEmployeesResponse(this IEnumerable<ApiEmployeeDto> employeeResponses, GetEmployeesOptions options, int count)
        {
            return new EmployeesResponse()
            {
                Items = employeeResponses,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = count
            };
        }

        /// <summary>
        /// Departments, local groups and roles all take GetHandlersOptions, which carries only
        /// paging and sort. So these listings have no filters of their own here.
        /// </summary>
        public static DepartmentsResponse MapToDepartmentsResponse(this IEnumerable<ApiDepartmentDto> departmentResponses, GetHandlersOptions options, int count)
        {
            return new DepartmentsResponse()
            {
                Items = departmentResponses,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = count
            };
        }

        /// <summary>
        /// Same wrapping as departments, for local groups. The method and response type names are
        /// used as they stand.
        /// </summary>
        public static LocalGroupsReponse MapTLocalgroupsResponse(this IEnumerable<ApiLocalGroupDto> localGroupResponses, GetHandlersOptions options, int count)
        {
            return new LocalGroupsReponse()
            {
                Items = localGroupResponses,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = count
            };
        }

        /// <summary>
        /// Same wrapping as departments and local groups, for roles.
        /// </summary>
        public static RolesResponse MapToRolesResponse(this IEnumerable<ApiRoleDto> roleResponses, GetHandlersOptions options, int count) 
        {
            return new RolesResponse()
            {
                Items = roleResponses,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = count
            };
        }

        /// <summary>
        /// Matches MapToGetContactBaseOptions field for field but yields GetHandlersOptions, the
        /// type the department, local group and role responses expect. A null request gives type
        /// defaults.
        /// </summary>
        public static GetHandlersOptions MapToGetHandlersOptions(this BaseRequest request)
        {
            return request switch
            {
                null => new GetHandlersOptions(),
                _ => new GetHandlersOptions
                {
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// Unlike the earlier option mappings, a null request gets explicit paging of page 1 and
        /// size 20. A non-null request copies its own PageNumber and PageSize as they are, with no
        /// fallback, so a request carrying zero passes zero through.
        /// </summary>
        public static GetTasksOptions MapToGetTaskOptions(this GetTasksRequest request)
        {
            return request switch
            {
                null => new GetTasksOptions()
                {
                    PageNumber = 1,
                    PageSize = 20
                },
                _ => new GetTasksOptions()
                {
                    StartDate = request.StartDate,
                    EndDate = request.EndDate,
                    TaskType = request.TaskType,
                    IsWeekendIncluded = request.IsWeekendIncluded,
                    TaskScope = request.TaskScope,
                    UserRoleId = request.UserRoleId,
                    Location = request.Location,
                    LocalGroupId = request.LocalGroupId,
                    DepartmentId = request.DepartmentId,
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// TaskMailboxId is the only filter. A null request falls back to page 1 and size 20, and
        /// SortOrder keeps its default.
        /// </summary>
        public static GetTaskMailboxOptions MapToGetTaskMailboxOptions(this GetTaskMailboxRequest request)
        {
            return request switch
            {
                null => new GetTaskMailboxOptions()
                {
                    PageNumber = 1,
                    PageSize = 20
                },
                _ => new GetTaskMailboxOptions()
                {
                    TaskMailboxId = request.TaskMailboxId,
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// The task response echoes paging from GetTasksOptions. If the request was null, that is
        /// page 1 and size 20.
        /// </summary>
        public static TasksResponse MapToTasksResponse(this IEnumerable<ApiTaskDto> taskDtos, GetTasksOptions options, int totalCount)
        {
            return new TasksResponse()
            {
                Items = taskDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// Wraps the mailbox DTOs with the paging from GetTaskMailboxOptions and the caller's
        /// total. The response type name is used as it stands.
        /// </summary>
        public static TaskMaiboxesResponse MapToTaskMailboxesResponse(this IEnumerable<ApiTaskMailboxDto> taskMailboxDtos, GetTaskMailboxOptions options, int totalCount)
        {
            return new TaskMaiboxesResponse()
            {
                Items = taskMailboxDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// PopularEntityType selects which kind of popular item is listed. A null request gives
        /// page 1 and size 20 with no entity type set beyond its default.
        /// </summary>
        public static GetPopularItemsOptions MapToGetPopularItemsOptions(this GetPopularItemsRequest request)
        {
            return request switch
            {
                null => new GetPopularItemsOptions()
                {
                    PageNumber = 1,
                    PageSize = 20
                },
                _ => new GetPopularItemsOptions()
                {
                    PopularEntityType = request.PopularEntityType,
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                        ? SortOrder.None
                        : request.SortBy.StartsWith("-")
                            ? SortOrder.Descending
                            : SortOrder.Ascending
                }
            };
        }

        /// <summary>
        /// The popular-items response echoes the options' paging, so the 1 and 20 fallback shows up
        /// here when the request was null.
        /// </summary>
        public static PopularItemsResponse MapToPopularItemsResponse(this IEnumerable<ApiPopularItemDto> popularItemDtos, GetPopularItemsOptions options, int totalCount)
        {
            return new PopularItemsResponse()
            {
                Items = popularItemDtos,
                PageNumber = options.PageNumber,
                PageSize = options.PageSize,
                TotalCount = totalCount
            };
        }

        /// <summary>
        /// A general fallback for endpoints with no filters of their own: paging and sort only,
        /// with page 1 and size 20 when the request is null. Whether a derived options type can
        /// stand in for the BaseOptions returned here depends on types this file does not declare.
        /// </summary>
        public static BaseOptions MapToGetBaseOptions(this BaseRequest request)
        {
            return request switch
            {
                null => new BaseOptions()
                {
                    PageNumber = 1,
                    PageSize = 20
                },
                _ => new BaseOptions()
                {
                    PageNumber = request.PageNumber,
                    PageSize = request.PageSize,
                    SortField = request.SortBy?.Trim('+', '-'),
                    SortOrder = request.SortBy == null
                    ? SortOrder.None
                    : request.SortBy.StartsWith("-")
                        ? SortOrder.Descending
                        : SortOrder.Ascending
                }
            };
        }
    }
}
