#region Imports

using System;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;

#endregion

namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
	/// <summary>
	/// Stores external data that arrives with a request; it sends no reply.
	/// </summary>
	public class SaveExternalDataHandler
	{
		private readonly IBus _bus;
		private ILog _logger;


		#region Properties

		/// <summary>
		/// The bus
		/// </summary>
		public IBus Bus
		{
			get { return _bus; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="bus">The bus.</param>
		public SaveExternalDataHandler(IBus bus)
		{
			_bus = bus;
			this._logger = LogManager.GetLogger(typeof(SaveExternalDataHandler));
		}

		#endregion

		/// <summary>
		/// Handles the process base information request message.
		/// </summary>
		/// <param name="requestMessage">The request message.</param>
		public async Task Handle(ProcessBaseInfomationRequest requestMessage)
		{
			try
			{
                // A null or empty list is ignored without logging.
                if (requestMessage.BaseList != null && requestMessage.BaseList.Any())
				{
					using (var externalEntityDataManager = new ExternalEntityDataManager())
					{
                        await Task.Run(() =>
                        {
							// Only the first entry of BaseList is saved; any further entries are
							// dropped.
							externalEntityDataManager.Save(requestMessage.BaseList[0]);
                        });

                    }
				}
			}
			catch (Exception ex)
			{
				// Save errors are logged and rethrown, so Rebus retries the message.
				_logger.Error(ex);
				throw;
			}
		}
	}
}
