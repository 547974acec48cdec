/*
 * Handles a TransferCallRequest in one of two ways, chosen by its Attended flag. An attended
 * transfer dials the target through EventSenderToHps and then replies with a PlaceCallResponse
 * correlated to the request. An unattended transfer hands the target to EventSenderToHps as a
 * transfer and sends no reply.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Phone.Hps
{
    public class TransferCallHandler : IHandleMessages<TransferCallRequest>
    {
        #region Variables

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Properties
        /// <summary> 
        /// Gets the Bus instance 
        /// </summary> 
        public IBus Bus => _bus;

        #endregion Properties

        #region Constructor

        public TransferCallHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(TransferCallHandler));
        }

        #endregion Constructor

        #region Method

        public async Task Handle(TransferCallRequest message)
        {
            try
            {
                _logger.Debug("Is attended" + message.Attended);
                if (message.Attended)
                {
                    var response = new PlaceCallResponse().InstantiateFrom(message);
                    // The Rebus correlation id of the incoming message links the reply to the
                    // request.
                    response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];

                    EventSenderToHps dialer = new EventSenderToHps();
                    dialer.SendDialCall(message.SessionId, message.Target);
                   
                   
                    await AldevikBus.Send(Bus, message.ReturnAddress, response);
                }
                else
                {
                    var transfer = new EventSenderToHps();
                    // The argument order differs from SendDialCall: the target comes first here.
                    transfer.SendTransferCall(message.Target, message.SessionId);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so no response reaches the requester on failure.
                _logger.Error(ex);
            }
        }
        #endregion Method
    }

    
}
