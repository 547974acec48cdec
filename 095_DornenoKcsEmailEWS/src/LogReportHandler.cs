/*
 * On each SendEmailResponse, builds a LogReportDataRequest with action SENT from the response's
 * entity id, user id and email DTO, and sends it to the reports trigger listener queue.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.EWS
{
    [Schema(ClassType.EWS_HANDLER)]
    public class LogReportHandler
    {
        #region Private Member(s)
		private readonly IBus _bus; 
		#endregion

        #region Public Property
		public IBus Bus {get {return _bus; } } 
		#endregion

		#region Public Method(s)
        public LogReportHandler(IBus bus)
        {
            _bus = bus;
        }
		public async Task Handle(SendEmailResponse message)
        {
            // ReceivedDate is read from message.EmailDto.Header.Date.
            LogReportDataRequest request = CreateLogReportDataRequest(message.EntityId, message.UserId, message.EmailDto, LogReportAction.SENT);
            await AldevikBus.Send(Bus,ComponentQueueName.REPORTS_TRIGGER_LISTENER, request);
        }
        #endregion

        #region Private Method(s)
        private LogReportDataRequest CreateLogReportDataRequest(string Id, string userId, EmailDto emailData, LogReportAction action)
        {
            LogReportDataRequest request = null;
            // Only SENT builds a request; any other action returns null.
            if (action == LogReportAction.SENT)
            {
                request = new LogReportDataRequest()
                {
                    EntityDto = new Reports.Dtos.EmailDto()
                    {
                        EmailId = Id,
                        HandlerId = userId,
                        ReceivedDate = emailData.Header.Date,
                        HandledDate = System.DateTime.Now
                    },
                    Action = action
                };
            }
            return request;
        }
        #endregion
    }
}
