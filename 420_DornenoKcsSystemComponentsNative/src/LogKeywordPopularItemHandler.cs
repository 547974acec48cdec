using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Handle a request to log a popular keyword item
	/// </summary>
	public class LogKeywordPopularItemHandler : IHandleMessages<LogKeywordPopularItemRequest>
	{
		private ILog _logger;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bus"></param>
		public LogKeywordPopularItemHandler(IBus bus)
		{
			_logger = LogManager.GetLogger(typeof(LogKeywordPopularItemHandler));
		}

		/// <summary>
		/// Handler
		/// </summary>
		/// <param name="message">Message</param>
		/// <returns></returns>
		public async Task Handle(LogKeywordPopularItemRequest message)
		{
			try
			{
				await Task.Run(() =>
				{
					LogKeywordPopularItem(message);
				});
			}
			catch (Exception exception)
			{
				_logger.Error(exception);
			}
		}

		/// <summary>
		/// Save the popular keyword item
		/// </summary>
		/// <param name="logKeywordPopularItemRequest">The request holding the keyword item</param>
		private void LogKeywordPopularItem(LogKeywordPopularItemRequest logKeywordPopularItemRequest)
		{
			if (logKeywordPopularItemRequest.KeywordPopularItem != null)
			{
				using (PersistenceManager persistenceManagerFactory = new PersistenceManager())
				{
					using (var persistenceManager = persistenceManagerFactory.CdrPersistenceManager())
					{
						var item = KeywordPopularItem.FromDto(logKeywordPopularItemRequest.KeywordPopularItem);

						if (item != null && !string.IsNullOrEmpty(item.Keyword))
						{
							persistenceManager.SaveOnly(item);
						}
					}
				}
			}
		}
	}
}
