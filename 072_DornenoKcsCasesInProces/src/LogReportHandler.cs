/*
 * Turns a CreateCaseResponse into a LogReportDataRequest that describes the created case, and
 * sends it to the reports trigger queue.
 */
using Rebus.Bus;
using System;
using log4net;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Cases.InProces
{
    public class LogReportHandler
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public LogReportHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
        }

        public void Handle(CreateCaseResponse message)
        {
            try
            {
                // The request's UI culture is set on Resources before the report request is built.
                Resources.CultureLanguageId = message.UICulture;

                LogReportDataRequest logReportDataRequest = new LogReportDataRequest
                {
                    EntityDto = new CaseEntityDto
                    {
                        Detail = message.CaseDto.Description,
                        CreatedById = message.UserId,
                        ObjectSource = this.GetType().Namespace,
                        CaseEntityId = message.CaseDto.Id,
                        CreatedDate = DateTime.Now
                    },
                    Action = LogReportAction.Create
                };
                // GetResult blocks because Handle is synchronous. Routing sends straight to the
                // named queue rather than through type-based routing.
                Bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Any failure, including a null CaseDto, is logged and swallowed, so no report is
                // sent and the caller sees no exception.
                _logger.Error(ex);
            }
        }
    }
}
