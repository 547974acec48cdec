/*
 * Serves report API requests for contact histories and for the question, answer, relation and tag
 * lists that go with them. Questions, answers and relations are parsed from XML handler settings
 * under "Dorneno.Kcs.ContactHistory.Cdr", and tags from the "ConfigureTags" application setting.
 * Each list keeps only entries with their required attributes, is counted, optionally sorted
 * through ApiHelper and then cut to one page. Contact histories come from an NHibernate criteria
 * query whose filters BuildQuery adds, and the list and count methods share it so both apply the
 * same filters. GetQuestionAnswerRelations first calls GetQuestions and GetAnswers and resolves
 * ids against their results. Where a method validates its options, this happens before its try
 * block, so validation errors reach the caller while other failures are logged and turned into
 * empty results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using FluentValidation;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Reports.ApiDataSource.Services
{
    /// <summary>
    /// Represents a service for contact history responses.
    /// </summary>
    public class ContactHistoryService : IContactHistoryService
    {
        /// <summary>
        /// Run only by GetContactHistories; GetContactHistoriesCount takes the same options type
        /// but never validates it.
        /// </summary>
        private readonly IValidator<GetContactHistoriesOptions> _getContactHistoriesOptionValidator;
        private readonly IValidator<GetQuestionAnswerRelationsOptions> _getQuestionAnswerRelationOptionValidator;
        /// <summary>
        /// Shared by GetAnswers, GetQuestions and GetTags. GetQuestionAnswerRelations also sends a
        /// freshly constructed GetContactBaseOptions through it via GetQuestions and GetAnswers, so
        /// that default instance must pass this validator or the relations call throws.
        /// </summary>
        private readonly IValidator<GetContactBaseOptions> _getContactBaseOptionValidator;
        private readonly ILog _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactHistoryService" /> class.
        /// </summary>
        /// <param name="getContactHistoriesOptionValidator">The option validator.</param>
        /// <param name="getQuestionAnswerRelationOptions">The getQuestionAnswerRelationOptions</param>
        /// <param name="getContactBaseOptionValidator">The getContactBaseOptionValidator.</param>
        public ContactHistoryService(
            IValidator<GetContactHistoriesOptions> getContactHistoriesOptionValidator,
            IValidator<GetQuestionAnswerRelationsOptions> getQuestionAnswerRelationOptions,
            IValidator<GetContactBaseOptions> getContactBaseOptionValidator)
        {
            _getContactHistoriesOptionValidator = getContactHistoriesOptionValidator;
            _getQuestionAnswerRelationOptionValidator = getQuestionAnswerRelationOptions;
            _getContactBaseOptionValidator = getContactBaseOptionValidator;

            _logger = LogManager.GetLogger(typeof(ContactHistoryService));
        }

        /// <summary>
        /// Gets the answers.
        /// </summary>
        /// <param name="options">Contact base options.</param>
        /// <returns>The answer response.</returns>
        public async Task<GetAnswersResult> GetAnswers(GetContactBaseOptions options)
        {
            // ValidateAndThrowAsync throws on invalid options, and because it sits outside the try
            // block that exception is not logged or swallowed here.
            await _getContactBaseOptionValidator.ValidateAndThrowAsync(options);

            var answerDtos = new List<ApiContactAnswerDto>();
            // The answers live as XML in a handler setting; a missing or empty value yields an
            // empty page and a TotalCount of 0 without parsing anything.
            string xmlData = Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTANSWERS");

            if (string.IsNullOrEmpty(xmlData))
            {
                return new GetAnswersResult { Answers = answerDtos, TotalCount = 0 };
            }

            try
            {
                var doc = XDocument.Parse(xmlData);
                var rootElement = doc.Root;

                // Elements reads only direct children of the root named ContactAnswer, so nested
                // ContactAnswer elements are ignored; an empty sequence just produces no answers.
                var answers = rootElement?.Elements("ContactAnswer");
                if (answers == null)
                {
                    return new GetAnswersResult { Answers = answerDtos, TotalCount = 0 };
                }
                
                foreach (var element in answers)
                {
                    var answer = element.Attribute("Answer")?.Value;
                    var id = element.Attribute("Id")?.Value;

                    // Elements lacking either attribute, or with an empty value, are dropped
                    // silently, so they count neither towards TotalCount nor towards any page.
                    if (!string.IsNullOrEmpty(answer) && !string.IsNullOrEmpty(id))
                    {
                        answerDtos.Add(new ApiContactAnswerDto
                        {
                            Name = answer,
                            Id = id
                        });
                    }
                }

                if (options != null && !string.IsNullOrEmpty(options.SortField))
                {
                    // Sorting is done on the whole filtered list before paging, so each page is a
                    // slice of the ordered sequence rather than an ordered slice.
                    answerDtos = Helper.ApiHelper.Instance.GetOrderedItems(answerDtos, options.SortField, options.SortOrder);
                }
                
                // Counted before paging, so TotalCount is the full number of usable answers.
                // Example: 25 answers, PageSize 10, PageNumber 3 gives Skip 20, Take 10, returning
                // 5 items with TotalCount 25.
                var totalCount = answerDtos.Count;

                // Page numbers are 1-based: PageNumber 1 skips nothing.
                answerDtos = answerDtos
                    .Skip((options.PageNumber - 1) * options.PageSize)
                    .Take(options.PageSize)
                    .ToList();

                return new GetAnswersResult { Answers = answerDtos, TotalCount = totalCount };
            }
            catch (Exception exception)
            {
                // Parse, sort or paging errors end up here; answerDtos is returned as built so
                // far, so answers added before the failure can come back together with a
                // TotalCount of 0.
                _logger.Error("Error in GetAnswers: ", exception);
                return new GetAnswersResult { Answers = answerDtos, TotalCount = 0 };
            }
        }
        
        /// <summary>
        /// gets all the contact histories.
        /// </summary>
        /// <param name="options">GetContactHistoriesOptions.</param>
        /// <returns>An awaitable task with result containing a list of ApiContactHistoryDto.</returns>
        public async Task<IEnumerable<ApiContactHistoryDto>> GetContactHistories(GetContactHistoriesOptions options)
        {
            await _getContactHistoriesOptionValidator.ValidateAndThrowAsync(options);

            // Created before the try block so the catch path still returns it.
            var contactHistoryDtos = new List<ApiContactHistoryDto>();
            try
            {
                // Both persistence managers are disposed when the using blocks end, so the query
                // and the entity-to-DTO mapping must finish inside them.
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        var query = reportPersistenceManager.Session.CreateCriteria<ContactHistory>().SetTimeout(-1);

                        // Order matters: the filters go on first, then sorting, then paging, and
                        // all of them are on the criteria before ListAsync runs it.
                        this.BuildQuery(options, query);

                        ApiHelper.Instance.ApplySorting(options, query);
                        ApiHelper.Instance.ApplyPaging(options, query);

                        var contactHistories = await query.ListAsync<ContactHistory>();

                        if (contactHistories == null || !contactHistories.Any())
                        {
                            return contactHistoryDtos;
                        }
                        
                        foreach (var contactHistory in contactHistories)
                        {
                            // ToReportDto takes IsWeekendIncluded and may return null; null
                            // results are skipped, so a page can hold fewer items than the rows
                            // the query returned.
                            var contactHistoryDto = ContactHistory.ToReportDto(contactHistory, options.IsWeekendIncluded);

                            if (contactHistoryDto != null)
                            {
                                // The creator's name comes from the in-memory employee cache
                                // rather than the database; an unknown CreatedById leaves
                                // CreatedByName null instead of failing.
                                var employee = CacheManager.Instance.GetEmployeeById(contactHistoryDto.CreatedById);                               
                                contactHistoryDto.CreatedByName = employee?.FullName;
                                
                                // Location is filled only when the request filtered by location,
                                // matching the creator restriction BuildQuery added for that
                                // filter.
                                if (!string.IsNullOrEmpty(options.Location))
                                {
                                    contactHistoryDto.Location = employee?.Location;  // Retrieve location from cached employee detail if location searched is enabled
                                }                                
                                contactHistoryDtos.Add(contactHistoryDto);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error("Error in GetContactHistories: ", exception);
            }

            // Exceptions inside the try are logged and swallowed. Callers get an empty or
            // partly filled list and no error.
            return contactHistoryDtos;
        }

        /// <summary>
        /// gets the count of the contact histories.
        /// </summary>
        /// <param name="options">GetContactHistoriesOptions.</param>
        /// <returns>An awaitable task with result containing the number of contact histories.</returns>
        public async Task<int> GetContactHistoriesCount(GetContactHistoriesOptions options)
        {
            // Stays 0 if the query throws, because the catch only logs. No validator runs in this
            // method.
            var count = 0;
            try
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                    {
                        var query = reportPersistenceManager.Session.CreateCriteria<ContactHistory>().SetTimeout(-1);

                        // Uses the same BuildQuery filters as GetContactHistories but no sorting
                        // or paging, so it counts every matching row and can serve as the total
                        // for those pages.
                        this.BuildQuery(options, query);

                        // With weekends included the database does the counting; the Int64 row
                        // count is then cast to int.
                        if (options.IsWeekendIncluded)
                        {
                            // Set the projection to count the results
                            query.SetProjection(Projections.RowCountInt64());

                            // Execute the query and get the count
                            var result = await query.UniqueResultAsync<long>();
                            count = (int)result;
                        }
                        else
                        {
                            // Without weekends only EndDate is projected, every matching date is
                            // loaded and the weekday test runs in memory. Example: seven matching
                            // rows ending Monday through Sunday give a count of 5.
                            query.SetProjection(Projections.ProjectionList().Add(Projections.Property("EndDate"), "EndDate"));

                            var contactHistories = await query.ListAsync<DateTime>();
                            count = contactHistories.Count(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error("Error in GetContactHistoriesCount: ", exception);
            }

            return count;
        }

        /// <summary>
        /// Adds every filter to the criteria; NHibernate joins separate Add calls with AND, so a
        /// row must pass all of them. Called by both the list and count methods, so a change here
        /// alters both.
        /// </summary>
        private void BuildQuery(GetContactHistoriesOptions options, ICriteria query)
            {
                // Use the EndDate for filter by date
                query.Add(Restrictions.Ge("EndDate", options.StartDate.Date));
                // Both ends are widened to whole days: a StartDate at 15:30 becomes midnight of
                // that day, and EndDate becomes the last tick (23:59:59.9999999) of its day, so
                // the EndDate day is included in full.
                query.Add(Restrictions.Le("EndDate", options.EndDate.Date.AddDays(1).AddTicks(-1)));

                // ContactTypeOption.None means no contact type filter.
                if (options.ContactTypeOption != ContactTypeOption.None)
                {
                    query.Add(Restrictions.Eq("ContactType", options.ContactTypeOption));
                }

                if (!string.IsNullOrEmpty(options.CustomerRole))
                {
                    query.Add(Restrictions.Eq("CustomerRole", options.CustomerRole));
                }

                if (!string.IsNullOrEmpty(options.UserRoleId))
                {
                    query.Add(Restrictions.Eq("RoleId", options.UserRoleId));
                }

                if (!string.IsNullOrEmpty(options.DepartmentId))
                {
                    // Departments are not a column here, so the department is mapped to creator
                    // ids through the cached employee list and filtered via CreatedById.
                    var employeeIds = CacheManager.Instance.CachedEmployeeList
                        .Where(e => e.Department != null && e.Department.Id == options.DepartmentId)
                        .Select(e => e.Id).ToList();
                    // Department, location and local group each add their own CreatedById
                    // restriction; since they are ANDed, a creator must be in all the requested
                    // sets at once.
                    query.Add(Restrictions.In("CreatedById", employeeIds));
                }

                if (!string.IsNullOrEmpty(options.Location))
                {
                    var employeeInLocation = CacheManager.Instance.CachedEmployeeList
                        .Where(e => !string.IsNullOrEmpty(e.Location) && e.Location == options.Location)
                        .Select(e => e.Id).ToList();
                    // Like the department filter, location is resolved through cached employees;
                    // employees with no location never match.
                    query.Add(Restrictions.In("CreatedById", employeeInLocation));
                }

                if (!string.IsNullOrEmpty(options.LocalGroupId))
                {
                    // The group's employee ids are read from the cache by LocalGroupId; no query
                    // against the local group itself is made.
                    var localgroupWithEmployeeIds = CacheManager.Instance.LocalgroupWithEmployeeIds[options.LocalGroupId];
                    // A local group whose list is null adds no restriction at all, so the
                    // query is not narrowed by it. An empty list matches no creators.
                    if(localgroupWithEmployeeIds != null)
                    {
                        query.Add(Restrictions.In("CreatedById", localgroupWithEmployeeIds));
                    }
                }
                
            }

        /// <summary>
        /// gets the relations between the question and answers.
        /// </summary>
        /// <param name="options">GetQuestionAnswerRelationsOptions.</param>
        /// <returns>An awaitable task with result containing a list of ApiContactQuestionAnswerRelationDto.</returns>
        public async Task<GetQuestionAnswerRelationsResult> GetQuestionAnswerRelations(GetQuestionAnswerRelationsOptions options)
        {
            // Validated before the try block, so invalid options throw to the caller.
            await _getQuestionAnswerRelationOptionValidator.ValidateAndThrowAsync(options);

            try
            {
                var questionAnswerRelationDtos = new List<ApiContactQuestionAnswerRelationDto>();
                // Relations are read from their own handler setting; the question titles and
                // answers they point to come from the two lookups below.
                string settingValue = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTQUESTIONANSWERRELATIONSHIPS");

                if (string.IsNullOrEmpty(settingValue))
                {
                    return new GetQuestionAnswerRelationsResult { QuestionAnswerRelationDtos = questionAnswerRelationDtos, TotalCount = 0 };
                }
                // Both lookups are paged with whatever PageNumber and PageSize a new
                // GetContactBaseOptions carries, and only ids present in those returned lists can
                // be resolved below.
                var getQuestionResult = await this.GetQuestions(new GetContactBaseOptions());
                var questions = getQuestionResult.Questions;

                var getAnswerResult = await this.GetAnswers(new GetContactBaseOptions());
                var answers = getAnswerResult.Answers;

                // With no questions or no answers to resolve against, no relations are built, even
                // if the relation XML has entries.
                if (questions == null || !questions.Any() || answers == null || !answers.Any())
                {
                    return new GetQuestionAnswerRelationsResult { QuestionAnswerRelationDtos = questionAnswerRelationDtos, TotalCount = 0 };
                }

                var doc = XDocument.Parse(settingValue);
                var rootElement = doc.Root;

                // Only direct children of the root named ContactQuestionAnswerRelationship are
                // read.
                var questionAnswerRelationShips = rootElement?.Elements("ContactQuestionAnswerRelationship");
                if (questionAnswerRelationShips == null)
                {
                    return new GetQuestionAnswerRelationsResult { QuestionAnswerRelationDtos = questionAnswerRelationDtos, TotalCount = 0 };
                }

                foreach (var element in questionAnswerRelationShips)
                {
                    var questionIdAttribute = element.Attribute("ContactQuestionId")?.Value;

                    if (string.IsNullOrEmpty(questionIdAttribute))
                    {
                        continue;
                    }
                    var contactAnswers = element.Elements("ContactAnswer");
                    if (contactAnswers == null)
                    {
                        continue;
                    }
                    // filter by question id response only
                    if (!string.IsNullOrEmpty(options.QuestionId) && questionIdAttribute != options.QuestionId)
                    {
                        continue;
                    }

                    // SingleOrDefault yields null for an unknown question id, leaving
                    // QuestionTitle null, and throws if two questions share the id; that exception
                    // is caught below and empties the whole result.
                    var questionAnswerRelationDto = new ApiContactQuestionAnswerRelationDto()
                    {
                        QuestionId = questionIdAttribute,
                        QuestionTitle = questions.SingleOrDefault(q => q.Id == questionIdAttribute)?.Title,
                        Answers = new List<ApiContactAnswerDto>()
                    };

                    foreach (var answer in contactAnswers)
                    {
                        var idAttribute = answer.Attribute("Id")?.Value;

                        if (string.IsNullOrEmpty(idAttribute))
                        {
                            continue;
                        }

                        // An answer id not found among the looked-up answers adds a null entry to
                        // Answers, so consumers of Answers must allow null items; duplicate answer
                        // ids throw as with questions.
                        var searchedAnswer = answers.SingleOrDefault(a => a.Id == idAttribute);
                        questionAnswerRelationDto.Answers.Add(searchedAnswer);
                    }
                    questionAnswerRelationDtos.Add(questionAnswerRelationDto);
                }

                // Counted after the QuestionId filter and before paging, so TotalCount is the
                // number of matching relations in all pages.
                var totalCount = questionAnswerRelationDtos.Count;

                if (options != null && !string.IsNullOrEmpty(options.SortField))
                {
                    questionAnswerRelationDtos = Helper.ApiHelper.Instance.GetOrderedItems(questionAnswerRelationDtos, options.SortField, options.SortOrder);
                }
                
                // Same 1-based paging as the other lists.
                questionAnswerRelationDtos = questionAnswerRelationDtos
                    .Skip((options.PageNumber - 1) * options.PageSize)
                    .Take(options.PageSize)
                    .ToList();

                return new GetQuestionAnswerRelationsResult { QuestionAnswerRelationDtos = questionAnswerRelationDtos, TotalCount = totalCount };
            }
            catch (Exception exception)
            {
                // Any failure, including a duplicate id hit by SingleOrDefault, replaces the whole
                // result with an empty list and a TotalCount of 0.
                _logger.Error("Error in GetQuestionAnswerRelations", exception);
                return new GetQuestionAnswerRelationsResult { QuestionAnswerRelationDtos = new List<ApiContactQuestionAnswerRelationDto>(), TotalCount = 0 };
            }
        }

        /// <summary>
        /// Gets the questions.
        /// </summary>
        /// <param name="options">Contact base options.</param>
        /// <returns>The question response.</returns>
        public async Task<GetQuestionsResult> GetQuestions(GetContactBaseOptions options)
        {
            // Validation runs before the try block and throws on invalid options.
            await _getContactBaseOptionValidator.ValidateAndThrowAsync(options);

            try
            {
                var questionDtos = new List<ApiContactQuestionDto>();
                string xmlData = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.ContactHistory.Cdr", "CONTACTQUESTIONS");

                if (string.IsNullOrEmpty(xmlData))
                {
                    return new GetQuestionsResult { Questions = questionDtos, TotalCount = 0 };
                }

                var doc = XDocument.Parse(xmlData);
                var rootElement = doc.Root;

                // Descendants finds ContactQuestion elements at any depth under the root, unlike
                // the answer and relation lists, which read direct children only.
                var questions = rootElement?.Descendants("ContactQuestion");
                if (questions == null)
                {
                    return new GetQuestionsResult { Questions = questionDtos, TotalCount = 0 };
                }
                
                foreach (var element in questions)
                {
                    var question = element.Attribute("Question")?.Value;
                    var id = element.Attribute("Id")?.Value;

                    // Questions missing a title or id are dropped and not counted.
                    if (!string.IsNullOrEmpty(question) && !string.IsNullOrEmpty(id))
                    {
                        questionDtos.Add(new ApiContactQuestionDto
                        {
                            Title = question,
                            Id = id
                        });
                    }
                }

                // Counted before sorting and paging, so TotalCount covers every usable question.
                var totalCount = questionDtos.Count;

                if (options != null && !string.IsNullOrEmpty(options.SortField))
                {
                    questionDtos = Helper.ApiHelper.Instance.GetOrderedItems(questionDtos, options.SortField, options.SortOrder);
                }

                questionDtos = questionDtos
                  .Skip((options.PageNumber - 1) * options.PageSize)
                  .Take(options.PageSize)
                  .ToList();


                return new GetQuestionsResult { Questions = questionDtos, TotalCount = totalCount };
            }
            catch (Exception exception)
            {
                _logger.Error("Error in GetQuestions: ", exception);
                // Unlike GetAnswers, a failure always returns a fresh empty list, never a partly
                // built one.
                return new GetQuestionsResult { Questions = new List<ApiContactQuestionDto>(), TotalCount = 0 };
            }
        }

        /// <summary>
        /// Gets the Tags.
        /// </summary>
        /// <param name="options">Contact base options.</param>
        /// <returns>The tag response.</returns>
        public async Task<GetContactTagsResult> GetTags(GetContactBaseOptions options)
        {
            // Validated before the try block, so invalid options throw to the caller.
            await _getContactBaseOptionValidator.ValidateAndThrowAsync(options);

            try
            {
                var tagDtos = new List<ApiContactTagDto>();
                string result = string.Empty;
                // Tags come from an application setting rather than a handler setting; the
                // ApplicationSettings instance is disposed as soon as the value is read.
                using (ApplicationSettings applicationSetting = new ApplicationSettings())
                {
                    result = applicationSetting.GetApplicationSetting("ConfigureTags");
                }

                if (string.IsNullOrEmpty(result))
                {
                    return new GetContactTagsResult { Tags = tagDtos, TotalCount = 0 };
                }

                // Tags are read with XmlDocument and XPath; "//TAGSETTINGS/TAGSETTING" matches
                // TAGSETTING children of any TAGSETTINGS element anywhere in the document, with
                // case-sensitive names.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result);
                XmlNodeList tags = doc.SelectNodes("//TAGSETTINGS/TAGSETTING");

                if (tags == null || tags.Count == 0)
                {
                    return new GetContactTagsResult { Tags = tagDtos, TotalCount = 0 };
                }

                foreach (XmlNode tag in tags)
                {
                    // The Attributes indexer returns null for a missing attribute, so a missing
                    // value becomes null here rather than throwing.
                    var id = tag.Attributes["ID"]?.Value;
                    var name = tag.Attributes["NAME"]?.Value;
                    var description = tag.Attributes["DESCRIPTION"]?.Value;
                    var keywords = tag.Attributes["KEYWORDS"]?.Value;

                    // Only ID and NAME are required; DESCRIPTION and KEYWORDS may be null in the
                    // returned tag.
                    if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(name))
                    {
                        tagDtos.Add(new ApiContactTagDto
                        {
                            Id = id,
                            Name = name,
                            Description = description,
                            Keywords = keywords
                        });
                    }
                }

                // Counted before sorting and paging, so TotalCount is the number of usable tags
                // across all pages.
                var totalCount = tagDtos.Count;

                if (options != null && !string.IsNullOrEmpty(options.SortField))
                {
                    tagDtos = Helper.ApiHelper.Instance.GetOrderedItems(tagDtos, options.SortField, options.SortOrder);
                }
                
                tagDtos = tagDtos
                    .Skip((options.PageNumber - 1) * options.PageSize)
                    .Take(options.PageSize)
                    .ToList();


                return new GetContactTagsResult { Tags = tagDtos, TotalCount = totalCount };
            }
            catch (Exception exception)
            {
                // Malformed XML, a sort error or any other failure is logged and returns an empty
                // list with a TotalCount of 0.
                _logger.Error("Error in GetTags: ", exception);
                return new GetContactTagsResult { Tags = new List<ApiContactTagDto>(), TotalCount = 0 };
            }
        }
    }
}
