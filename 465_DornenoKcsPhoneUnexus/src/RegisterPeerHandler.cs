/*
 * Handles a peer registration request. It calls CallManager.Register with the extension, session
 * id and logon name, and sends the result as Success to the request's ReturnAddress. If anything
 * throws, the error is logged and a reply with Success false is sent instead.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class RegisterPeerHandler : IHandleMessages<RegisterPeerRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public RegisterPeerHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(RegisterPeerHandler));
		}

		public async Task Handle(RegisterPeerRequest message)
		{
			try
			{
				var registerPeerResponse = new RegisterPeerResponse();
				registerPeerResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				registerPeerResponse.UniqueId = message.UniqueId;
				registerPeerResponse.Success = CallManager.Register(message.Extension, message.SessionId, message.LogOnName);
				registerPeerResponse.NotSupportedFeatures = "";

				var response = registerPeerResponse.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message);

				await AldevikBus.Send(Bus, message.ReturnAddress, response);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				// The failure reply reads the same correlation header. If that header is what was
				// missing, this line throws again and the exception leaves the catch.
				var failure = new RegisterPeerResponse { MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = message.UniqueId, Success = false };
				await AldevikBus.Send(Bus, message.ReturnAddress, failure.InstantiateFrom<RegisterPeerRequest, RegisterPeerResponse>(message));
			}
		}
	}
}
