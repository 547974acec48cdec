/*
 * Runs a file search for a request. It checks whether all-source searches are allowed for this
 * handler and announces that the search started. It then builds and runs an HQL query from the
 * request's string or date criteria, filters the hits by the user's local group privileges, and
 * sends the results as a series of responses before announcing completion. Status notices, results
 * and error messages all go to the file hub queue with the correlation id of the incoming message.
 * On an exception, Handle sends an error message, an empty result and the completion notice, but
 * only when a bus is present.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Files.Messages;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Globalization;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Message = Dorneno.Kcs.Core.Messages.Message;
using Rebus.Pipeline;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Files.Cdr
{
    public class SearchFileHandler : IHandleMessages<SearchFileRequest>
    {
        #region Properties
        ILog _logger;
        IBus _bus;
        #endregion
        #region Constructor
        public SearchFileHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchFileHandler));
        }
        #endregion
        #region Methods

        public async Task Handle(SearchFileRequest message)
        {
            try
            {
                // The type test is true for any non-null message, so a null request skips all work
                // and sends nothing.
                if (message is SearchFileRequest)
                {
                    // The culture is set from the request before any work runs.
                    Resources.CultureLanguageId = message.UICulture;
                    bool isEnable = true;
                    // Only all-source requests consult the application settings for this
                    // namespace, and a direct request always proceeds. A disabled all-source
                    // request returns with no response or status message.
                    if (message.IsAllSourceRequest)
                    {
                        using (var appConfig = new ApplicationSettings())
                        {
                            isEnable = appConfig.IsAllSourcesSearchEnabled(GetType().Namespace);
                        }
                    }

                    if (isEnable)
                    {
                        // The started notice lists this handler as active and the completed notice
                        // clears the list, bracketing every result chunk sent in between.
                        SendSearchStartedNotification();

                        SearchFile(message);

                        SendSearchCompletedNotification();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the error is only logged.
                if (_bus != null)
                {
                    var messageToSend = ExceptionTransmitter.GetMessageUsingException<FileBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.FILE, messageToSend);
                    await SendSearchFileResponseMessage(new List<FileDto>(), message);
                    SendSearchCompletedNotification();
                }
            }
        }

        private void SendResponseInChunks(List<FileDto> fileDtoList, Message message)
        {
            if (fileDtoList != null)
            {
                // Each part that Split returns for the configured page size, 20 by default, goes
                // out as its own response, and the loop blocks until each one is sent.
                foreach (var filteredFiles in fileDtoList.Split(HandlerSettings.ResultPerResponse))
                {
                    SendSearchFileResponseMessage(filteredFiles, message).GetAwaiter().GetResult();
                }
            }
            else
            {
                // A null list still produces one response carrying null.
                SendSearchFileResponseMessage(fileDtoList, message).GetAwaiter().GetResult();
            }
        }

        private async Task SendSearchFileResponseMessage(List<FileDto> fileDtoList, Message message)
        {
            _logger.Debug("Sending SearchFileResponse");
            // SessionId, UserId and the correlation id tie each response to the request that
            // started it.
            var messageToSend = new SearchFileResponse
            {
                Handler = this.GetType().FullName,
                FileDtoList = fileDtoList,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                SessionId = message.SessionId,
                UserId = message.UserId
            }.InstantiateFrom(message);
            await AldevikBus.Send(_bus, HubQueueName.FILE, messageToSend);
        }

        private void SearchFile(SearchFileRequest message)
        {
            List<FileEntity> filterFileEntityList = new List<FileEntity>();
            List<FileDto> fileDtoList;
            using (PersistenceManager manager = new PersistenceManager())
            {
                using (var m = manager.CdrPersistenceManager())
                {
                    // The query text grows as " where (" plus one clause per recognised criterion;
                    // further down it is closed and extended with the internal filter.
                    string hql = "select t from Dorneno.Kcs.Files.Entities.FileEntity t";
                    //conditions
                    string where = " where (";
                    //If atleast one handler property is configured, then only allow the dynamic query
                    bool isHandlerConfigured = false;
                    var queryParameters = new Dictionary<string, object>();
                    //for date
                    DateTime startCreationDate = DateTime.MinValue;
                    DateTime endCreationDate = DateTime.MinValue;
                    // String criteria take precedence: date criteria are read only when the string
                    // list is null or empty.
                    if (message.SearchDto.StringCriteriaList != null && message.SearchDto.StringCriteriaList.Count > 0)
                    {
                        foreach (var stringCriteria in message.SearchDto.StringCriteriaList)
                        {
                            switch (stringCriteria.Name)
                            {
                                // A Title criterion appends its clause without a leading "or".
                                // Unknown criterion names are ignored and do not enable the query.
                                case "DORNENO.KCS.FILES.DTOS.FILEDTO.TITLE":
                                    isHandlerConfigured = true;
                                    // None defaults to Contains. The value is upper-cased
                                    // invariantly and compared with the upper-cased column, so
                                    // matching ignores case. The operator helper receives
                                    // queryParameters, which are bound to the query later.
                                    string titleComparisonType = (stringCriteria.CompareType == StringCompareType.None) ? StringCompareType.Contains.ToString() : stringCriteria.CompareType.ToString();
                                    string titleOpValues = titleComparisonType.GetOperatorWithParameter(stringCriteria.Value.ToUpperInvariant(), queryParameters);
                                    where += " upper(t.Title) " + titleOpValues;
                                    break;
                                case "DORNENO.KCS.FILES.DTOS.FILEDTO.DESCRIPTION":
                                    isHandlerConfigured = true;
                                    string descComparisonType = (stringCriteria.CompareType == StringCompareType.None) ? StringCompareType.Contains.ToString() : stringCriteria.CompareType.ToString();
                                    // Description and Name join with " or " unless they are the
                                    // first clause, so Title plus Description gives " where (
                                    // upper(t.Title) ... or upper(t.Description) ...".
                                    string descOpValues = descComparisonType.GetOperatorWithParameter(stringCriteria.Value.ToUpperInvariant(), queryParameters);
                                    where += (where.EndsWith("(", StringComparison.Ordinal) ? " " : " or ") + "upper(t.Description) " + descOpValues;
                                    break;
                                case "DORNENO.KCS.FILES.DTOS.FILEDTO.NAME":
                                    isHandlerConfigured = true;
                                    string nameComparisonType = (stringCriteria.CompareType == StringCompareType.None) ? StringCompareType.Contains.ToString() : stringCriteria.CompareType.ToString();
                                    string nameOpValues = nameComparisonType.GetOperatorWithParameter(stringCriteria.Value.ToUpperInvariant(), queryParameters);
                                    where += (where.EndsWith("(", StringComparison.Ordinal) ? " " : " or ") + "upper(t.Name) " + nameOpValues;
                                    break;
                            }
                        }
                    }
                    else if (message.SearchDto.DateCriteriaList != null && message.SearchDto.DateCriteriaList.Count > 0)
                    {
                        foreach (var dateCriteria in message.SearchDto.DateCriteriaList)
                        {
                            // Only the CREATEDON criterion is recognised. Its nullable Value must
                            // be set, or reading it throws and Handle reports an error.
                            if (dateCriteria.Name == "DORNENO.KCS.FILES.DTOS.FILEDTO.CREATEDON")
                            {
                                isHandlerConfigured = true;

                                // The bounds span the whole day of the given value: any time on
                                // that day gives a start at 00:00:00 and an end at 23:59:59.
                                var tsStart = new TimeSpan(0, 0, 0); //00:00:00 - midnight 
                                startCreationDate = dateCriteria.Value.Value.Date;
                                startCreationDate = startCreationDate.Date.Add(tsStart);
                                var tsEnd = new TimeSpan(23, 59, 59);
                                endCreationDate = dateCriteria.Value.Value.Date;
                                endCreationDate = endCreationDate.Date.Add(tsEnd);
                                // EqualsTo becomes Between, so equality covers the whole day;
                                // other compare types use their own operator against the same
                                // ":StartCreatedDate and :EndCreatedDate" text.
                                string firstDateOpValues = (dateCriteria.CompareType == DateCompareType.EqualsTo ? "Between" : dateCriteria.CompareType.ToString()).GetOperator();
                                string valuesToCheck = ":StartCreatedDate and :EndCreatedDate";

                                where += string.Format(CultureInfo.InvariantCulture, " t.CreatedOn " + firstDateOpValues + " {0}", valuesToCheck);
                            }
                        }
                    }
                    // With no recognised criterion the query never runs, and an empty list flows
                    // on to filtering and the response.
                    if (isHandlerConfigured)
                    {
                        where += ") and IsInternal = 0";
                        string queryStr = hql + where;
                        IQuery query = m.Session.CreateQuery(queryStr);
                        // Binds the parameters collected for string criteria; the date bounds are
                        // bound separately below.
                        HqlQueryFunctions.SetQueryParameters(query, queryParameters);
                        // The date bounds are bound only when the date placeholder appears in the
                        // query text, since a string-criteria query has no such parameters.
                        if (queryStr.Contains(":StartCreatedDate", StringComparison.OrdinalIgnoreCase))
                        {
                            query.SetParameter("StartCreatedDate", startCreationDate);
                        }

                        if (queryStr.Contains(":StartCreatedDate", StringComparison.OrdinalIgnoreCase))
                        {
                            query.SetParameter("EndCreatedDate", endCreationDate);
                        }

                       
                        query.SetTimeout(-1);
                        // Distinct drops repeated entities from the result.
                        filterFileEntityList = query.List<FileEntity>().Distinct().ToList();
                    }
                }
            }

            // Privilege filtering runs after the session is closed, on the entity list already
            // loaded.
            filterFileEntityList = FileHelper.FilterByLocalGroupPrivileges(filterFileEntityList, message.UserId);
            fileDtoList = FileEntity.ToDto(filterFileEntityList);
            foreach (var fileDtoDatum in fileDtoList)
            {
                fileDtoDatum.ObjectSource = GetType().Namespace;
                fileDtoDatum.StringRepresentation = fileDtoDatum.Title;
                // Type is the extension of Name without the dot, so "plan.docx" gives "docx". Path
                // is cut to its file name, so no folder reaches the caller.
                fileDtoDatum.Type = Path.GetExtension(fileDtoDatum.Name).Replace(".", "");
                fileDtoDatum.Path = Path.GetFileName(fileDtoDatum.Path);
                // Partial is set on every returned DTO.
                fileDtoDatum.Partial = true;
            }
            SendResponseInChunks(fileDtoList, message);
        }
        private void SendSearchStartedNotification()
        {
            // An ActiveHandlers list holding this namespace marks the handler as running; the
            // completed notice sends an empty list.
            var searchStatus = new SearchStatusDto
            {
                ActiveHandlers = new List<string> { GetType().Namespace }
            };

            UpdateSearchStatus(searchStatus).GetAwaiter().GetResult();
        }

        private void SendSearchCompletedNotification()
        {
            var searchStatus = new SearchStatusDto
            {
                ActiveHandlers = new List<string>()
            };

            UpdateSearchStatus(searchStatus).GetAwaiter().GetResult();
        }

        private async Task UpdateSearchStatus(SearchStatusDto searchStatusDto)
        {
            // Uses the incoming correlation id, so status updates match the search they belong to.
            string messageId = MessageContext.Current.Headers[Headers.CorrelationId];
            await AldevikBus.Send(_bus, HubQueueName.FILE, new SearchStatusUpdated { SearchStatus = searchStatusDto, MessageId = messageId });
        }
        #endregion
    }
}
