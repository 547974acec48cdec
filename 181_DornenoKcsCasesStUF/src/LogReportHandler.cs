/*
 * Turns a case-creation response into a report log entry and sends it to the reports trigger
 * queue. Handle sets the UI culture from the message, then passes the message's case DTO to
 * SendLogReportDataRequest, which builds a create-action request and sends it on the shared bus;
 * any failure is logged and swallowed.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using ReportsMessages = Dorneno.Kcs.Reports.Messages;
using ReportsDtos = Dorneno.Kcs.Reports.Dtos;
using CoreDtos = Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Cases.StUF
{
    public class LogReportHandler
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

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

                CaseEntityDto caseEntityDto = message.CaseDto;
                await SendLogReportDataRequest(caseEntityDto, message);

            }
            catch (Exception ex)
            {
                // Errors are only logged; the sender gets no failure message back.
                _logger.Error(ex);
            }
        }

        public async Task SendLogReportDataRequest(CaseEntityDto caseEntityDto, CreateCaseResponse message)
        {
            // CreatedDate is the local clock at send time, not the case's own creation time, and
            // ObjectSource is this class's namespace, so report entries are tagged with this
            // integration.
            var requestMessage = new ReportsMessages.LogReportDataRequest
            {
                EntityDto = new ReportsDtos.CaseEntityDto()
                {
                    Detail = caseEntityDto.Description,
                    CreatedById = message.UserId,
                    ObjectSource = this.GetType().Namespace,
                    CaseEntityId = caseEntityDto.Id,
                    CreatedDate = DateTime.Now,
                },
                Action = ReportsMessages.LogReportAction.Create
            };

            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, requestMessage);
        }

    }

}
