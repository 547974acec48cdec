/*
 * Passes an agent status update for a session to UxDialer.SetAgentState. No reply is sent, and
 * exceptions are logged and swallowed, so the bus does not retry a failed update.
 */
using Dorneno.Kcs.Core.Interfaces;
using log4net;
using Dorneno.Kcs.Phone.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class UpdatePhoneStatusHandler : IHandleMessages<UpdatePhoneStatus>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public UpdatePhoneStatusHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(UpdatePhoneStatusHandler));
		}

		public async Task Handle(UpdatePhoneStatus message)
		{
			try
			{
				CallManager.UxDialer.SetAgentState(message.SessionId, message.PhoneStatusEnum);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}
	}
}
