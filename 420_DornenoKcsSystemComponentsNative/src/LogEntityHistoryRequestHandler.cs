using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.SystemComponents.Native
{
	/// <summary>
	/// Handle a request to log an entity history
	/// </summary>
	public class LogEntityHistoryRequestHandler : IHandleMessages<LogEntityHistoryRequest>
	{
		static readonly ILog _logger = LogManager.GetLogger(typeof(LogEntityHistoryRequestHandler));

		/// <summary>
		/// Handler
		/// </summary>
		/// <param name="message">Message</param>
		/// <returns></returns>
		public async Task Handle(LogEntityHistoryRequest message)
		{
			try
			{
				await Task.Run(() =>
				{
					string emailAddress = GetEmailAddress(message.SessionId);
					SaveHistory(message.EntityHistoryItems, emailAddress);
				});
			}
			catch (Exception exception)
			{
				_logger.Error(exception);
			}
		}

		/// <summary>
		/// Save history
		/// </summary>
		/// <param name="historyItems">The history</param>
		/// <param name="emailAddress">The email address of the user who did the action</param>
		private void SaveHistory(List<EntityHistoryDto> historyItems, string emailAddress)
		{
			_logger.DebugFormat("Saving {0} history items", historyItems.Count);

			using (PersistenceManager persistenceManagerFactory = new PersistenceManager())
			{
				using (IPersistenceManager persistenceManager = persistenceManagerFactory.CdrPersistenceManager())
				{
					foreach (var item in historyItems.OrderBy(h => h.OnDateTime).ThenBy(h => h.Action).ThenBy(h => h.FieldName))
					{
						var entityHistory = EntityHistory.FromDto(item);
						entityHistory.EmailAddress = emailAddress;
						persistenceManager.Save(entityHistory);
					}
				}
			}
		}

		/// <summary>
		/// Get the email address from the session identifier
		/// </summary>
		/// <param name="sessionId">Session identifier</param>
		private string GetEmailAddress(string sessionId)
		{
			string emailAddress = string.Empty;

			try
			{
				var sessionToken = AuthenticationHelper.GetSessionTokenById(sessionId);
				if (sessionToken != null)
				{
					emailAddress = sessionToken.EmailAddress;
				}
			}
			catch (Exception exception)
			{
				_logger.Error(exception);
			}

			return emailAddress;
		}
	}
}
