/*
 * Handles a transfer request. It calls UxDialer.WarmTransfer when the request is attended and
 * Transfer otherwise, both with the session id and target. No reply is sent in either case, and
 * errors are only logged, so the requester receives nothing back.
 */
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.Unexus
{
	public class TransferCallHandler : IHandleMessages<TransferCallRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public TransferCallHandler(IBus bus)
		{
			this._bus = bus;
			_logger = LogManager.GetLogger(typeof(TransferCallHandler));
		}

		public async Task Handle(TransferCallRequest message)
		{
			_logger.Debug($"HandleTransferCallRequest");
			try
			{
				_logger.DebugFormat("Is attended {0}", message.Attended);
				if (message.Attended)
				{
					CallManager.UxDialer.WarmTransfer(message.SessionId, message.Target);
				}
				else
				{
					CallManager.UxDialer.Transfer(message.SessionId, message.Target);
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}
	}
}
