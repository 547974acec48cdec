/*
 * Handles each SendEmailResponse by building a report request with action SEND from the response's
 * entity id, user id and email header date. It stamps the handled date with local time and sends
 * the request through AldevikBus to the reports trigger listener queue.
 */
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using Dorneno.Kcs.Email.Messages;
using Rebus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Reports.Messages;

namespace Dorneno.Kcs.Email.Send
{
    [Schema(ClassType.Component)]
    public class LogReportHandler
    {
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        public LogReportHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SendEmailResponse message)
        {
            // Reads message.EmailDto.Header, so a response without an email or header fails here
            // before anything is sent.
            LogReportDataRequest request = CreateLogReportDataRequest(message.EntityId, message.UserId, message.EmailDto, LogReportAction.SEND);
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, request);
        }
        /// <summary>
        /// Returns null for any action other than SEND; Handle only passes SEND, so its request is
        /// never null.
        /// </summary>
        private LogReportDataRequest CreateLogReportDataRequest(string Id, string userId, EmailDto emailData, LogReportAction action)
        {
            LogReportDataRequest result = null;
            if (action == LogReportAction.SEND)
            { 
                result = new LogReportDataRequest()
                {
                    EntityDto = new Dorneno.Kcs.Reports.Dtos.EmailDto
                    {
                        EmailId = Id,
                        HandlerId = userId,
                        ReceivedDate = emailData.Header.Date,
                        HandledDate = DateTime.Now
                    },
                    Action = action
                };
            }
            return result;
        }
    }
}
