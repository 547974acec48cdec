using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// A Rebus handler that answers GetAllMeetingRoomsRequest on the TASK queue.
    /// </summary>
    public class GetAllMeetingRoomsHandler : IHandleMessages<GetAllMeetingRoomsRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        private readonly IMessageContext _messageContext;
        public GetAllMeetingRoomsHandler(IBus bus)
        {
            this._bus = bus;
            // Captured at construction, so it refers to the message context that is current when
            // the container resolves the handler.
            this._messageContext = MessageContext.Current;
            this._logger = LogManager.GetLogger(typeof(GetAllMeetingRoomsHandler));
        }

        /// <summary>
        /// Get All meeting rooms available with availability status if required 
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        public async Task Handle(GetAllMeetingRoomsRequest requestMessage)
        {
            try
            {
               // GetAllMeetingRooms logs and passes on an Exchange failure, so it reaches the
               // catch below and not the requester as an empty or partial list.
               List<MeetingRoomDto> meetingRoomDtos= GetAllMeetingRoomList(requestMessage);
                // Awaited, so a failure while sending reaches the catch below.
                await SendGetAllMeetingRoomsResponse(meetingRoomDtos, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (this._bus != null)
                {
                    // Failures go back as a TaskBusinessExceptionMessage on the same TASK queue,
                    // built from the request.
                    var taskBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(this._bus, HubQueueName.TASK, taskBusinessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Send the reponse of GetAllMeetingRoomRequest
        /// </summary>
        /// <param name="meetingRoomList"></param>
        /// <param name="requestMessage"></param>
        private async Task SendGetAllMeetingRoomsResponse(List<MeetingRoomDto> meetingRoomList, GetAllMeetingRoomsRequest requestMessage)
        {
            var GetAllMeetingRoomsResponseMessage = new GetAllMeetingRoomsResponse();
            GetAllMeetingRoomsResponseMessage.Handler = this.GetType().FullName;
            GetAllMeetingRoomsResponseMessage.UserId = requestMessage.UserId;
            // MessageId and SessionId are copied from the request so the receiver can match this
            // response to it.
            GetAllMeetingRoomsResponseMessage.MessageId = requestMessage.MessageId;
            GetAllMeetingRoomsResponseMessage.SessionId = requestMessage.SessionId;
            
            GetAllMeetingRoomsResponseMessage.MeetingRoomList = meetingRoomList;
            GetAllMeetingRoomsResponseMessage.UICulture = requestMessage.UICulture;
            await AldevikBus.Send(this._bus, HubQueueName.TASK, GetAllMeetingRoomsResponseMessage);
        }

        /// <summary>
        /// Get List of all Meeting Rooms with availaibility if required
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private List<MeetingRoomDto> GetAllMeetingRoomList(GetAllMeetingRoomsRequest requestMessage)
        {
            // A new helper per request, so each request builds a fresh Exchange service from the
            // current settings.
            ExchangeHelper exchangeHelper = new ExchangeHelper();
            List<MeetingRoomDto> meetroomListDto = exchangeHelper.GetAllMeetingRooms(requestMessage.IsAvailabilityRequired, requestMessage.StartDate, requestMessage.EndDate);

            return meetroomListDto;
        }
    }
}
