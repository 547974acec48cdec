/*
 * Receives report requests from the bus, normalises them and sends the built report response to
 * the system-component hub queue. The constructor hands its logger to both static report helpers,
 * so they log through it once a handler exists. Handle applies the request's culture, widens the
 * date range to whole days, delegates to ReportHelper.CreateReport and then sends the result.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Telerik.Reporting;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Handles a report request from the bus: builds the report and sends the response to the
    /// system-component hub queue. Any failure is logged and rethrown, so the bus can retry or dead-letter the message.
    /// </summary>
    public class ReportHandler : IHandleMessages<CreateReportRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public ReportHandler(IBus bus)
    {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(ReportHandler));
            // The helpers keep the logger in static fields, so each new handler overwrites the one
            // shared by every instance.
            ReportHelper.Logger = _logger;
            ReportExcelHelper.Logger = _logger;
        }

        public async Task Handle(CreateReportRequest message)
        {
            try
            {
                // Both the thread culture and the resource culture come from the request; a null
                // or unknown culture name throws here and reaches the catch below.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(message.UICulture);
                ReportResources.Culture = new CultureInfo(message.UICulture);
                // Widens the range to whole days: a start at 14:30 becomes 00:00:00 and an end at
                // 09:00 becomes 23:59:59 of the same day; both dates must be set, since Value
                // throws on null.
                message.StartDate = new DateTime(message.StartDate.Value.Year, message.StartDate.Value.Month, message.StartDate.Value.Day, 0, 0, 0);
                message.EndDate = new DateTime(message.EndDate.Value.Year, message.EndDate.Value.Month, message.EndDate.Value.Day, 23, 59, 59);
                CreateReportResponse reportResponse = ReportHelper.CreateReport(message);
                await AldevikBus.Send(Bus, HubQueueName.SYSTEMCOMPONENT, reportResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }
    }
}
