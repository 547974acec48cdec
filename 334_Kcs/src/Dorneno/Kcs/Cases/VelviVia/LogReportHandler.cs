/*
 * Finds a newly created case in the configured case collections and sends a report-log insert
 * request for it. Handle takes a CreateCaseResponse, opens a ConnectServiceConnection under the
 * requester's log-on name, and normalises the case identifier from the message's EntityId. It then
 * searches every configured collection with a single Identifier-equals filter. When at least one
 * case matches, SendLogReportDataRequest builds a LogReportDataRequest from the first match and
 * sends it to the reports trigger queue. The connection is closed in a finally block, and any
 * exception is logged and forwarded on the CASE queue as a CaseBusinessExceptionMessage.
 */
using Dorneno.Kcs.Cases.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using System.ServiceModel;
using Dorneno.Kcs.Core.Resources;
using Rebus.Bus;
using Dorneno.Kcs.Cases.Dtos;

namespace Dorneno.Kcs.Cases.VelviVia
{
    public class LogReportHandler
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Public client passed to the ConnectServiceConnection constructor along with the
        /// settings; nothing in this class assigns it.
        /// </summary>
        public IEntityServiceChannel VelviViaClient;

        public IBus Bus
        {
            get { return _bus; }
        }

        public LogReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
        }

        public async Task Handle(CreateCaseResponse message)
        {
            try
            {
                Resources.CultureLanguageId = message.UICulture;
                var connectServiceHelper = new ConnectServiceConnection(
                   message.LogOnName,
                   SettingManager.NewHandlerSetting.ConnectPassword,
                   SettingManager.NewHandlerSetting.ConnectSystemCode,
                   SettingManager.NewHandlerSetting.ConnectUrl, VelviViaClient, null, SettingManager.EnableHttpsOffloading, SettingManager.ConnectViaUrl);
                connectServiceHelper.InitConnection();
                try
                {
                if (connectServiceHelper.VelviViaClient != null)
                {
                    // Search cases based on case Id
                    var filter = new Filter();
                    var filterConditions = new List<FilterCondition>();
                    var caseId = ServiceHelper.ParseIdentifier(message.EntityId);
                    // Keeps only the text after the last "-" and then after the last "/", then
                    // trims. For example, "AB-12/345 " becomes "12/345 ", then "345 ", then "345".
                    // A null or empty caseId skips this step and is still used in the filter
                    // below.
                    if (!string.IsNullOrEmpty(caseId))
                    {
                        if (caseId.Contains("-"))
                        {
                            caseId = caseId.Substring(caseId.LastIndexOf("-") + 1);
                        }

                        if (caseId.Contains("/"))
                        {
                            caseId = caseId.Substring(caseId.LastIndexOf("/") + 1);
                        }

                        caseId = caseId.Trim();
                    }

                    var compareOperator = ServiceHelper.GetComparisonOperator(StringCompareType.EqualsTo);
                    // The search has one condition: Identifier equals the normalised caseId.
                    filterConditions.Add(ServiceHelper.GetFilterCondition("Identifier", caseId, compareOperator, ""));
                    filter.FilterConditions = filterConditions.ToList<object>();
                    if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                    {
                        // The setting may list several collections; SplitCollections turns it into
                        // a list and GetCases searches all of them with the same filter. If no
                        // case matches, nothing is sent and nothing is logged.
                        var caseCollections = ConnectCollections.SplitCollections(SettingManager.NewHandlerSetting.CaseCollectionIdentifiers);
                        if (caseCollections != null && caseCollections.Count > 0)
                        {
                            var caseEntityList = VelviViaHelper.GetCases(connectServiceHelper.VelviViaClient, caseCollections, filter);
                            if (caseEntityList != null && caseEntityList.Count > 0)
                            {
                                await SendLogReportDataRequest(caseEntityList, message);
                            }
                        }
                        else
                        {
                            _logger.Debug("Case collection setting is empty!");
                        }
                    }
                }
                else
                {
                    _logger.Error($"Failed to initialize VelviVia Connection!!!");
                }
                }
                finally
                {
                // Runs on every path, including an exception, so the connection is always closed.
                connectServiceHelper.CloseConnection();
                }
                connectServiceHelper = null;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The exception message is sent only when a bus was supplied; otherwise the error
                // is only logged.
                if (Bus != null)
                {
                    BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, busMessage);
                }
            }
        }



        /// <summary>
        /// Uses only the first case in the list, so the caller must pass a non-empty list; Handle
        /// checks Count &gt; 0 first. ObjectSource records this class's namespace, and CreatedDate
        /// is the local time at which the request is built.
        /// </summary>
        public async Task SendLogReportDataRequest(List<Cases.Dtos.CaseEntityDto> caseEntityDtoList, CreateCaseResponse message)
        {
            var logMessage = new LogReportDataRequest()
            {
                Action = LogReportAction.Insert,
                EntityDto = new Reports.Dtos.CaseEntityDto()
                {
                    Detail = caseEntityDtoList[0].Description,
                    CreatedById = message.UserId,
                    ObjectSource = this.GetType().Namespace,
                    CaseEntityId = caseEntityDtoList[0].Id,
                    CreatedDate = DateTime.Now
                }
            };
            logMessage.LogOnName = message.LogOnName;

            // Sent to the reports trigger queue, not the CASE queue used for errors.
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logMessage);
        }
    }
}
