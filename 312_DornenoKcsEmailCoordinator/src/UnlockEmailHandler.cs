/*
 * Deletes the first UserMailRelationship row whose EmailUniqueId matches the request, then replies
 * with an UnlockEmailResponse only when the request's FromHandler is null or empty. The reply
 * copies session, user and culture from the request and takes its MessageId from the
 * correlation-id header of the message being handled. If any step throws, the exception is logged
 * and, when a bus is present, an EmailBusinessExceptionMessage built from the request and
 * exception is sent instead of the reply.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using NHibernate;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Email.Coordinator
{
	public class UnlockEmailHandler : IHandleMessages<UnlockEmailRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;
		public IBus Bus
		{
			get { return _bus; }
		}
		public UnlockEmailHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(UnlockEmailHandler));
		}

		public async Task Handle(UnlockEmailRequest requestMessage)
		{
			try
			{
				UnLockEmail(requestMessage);

				// A non-empty FromHandler suppresses the reply, but the delete above has already
				// run.
				if (string.IsNullOrEmpty(requestMessage.FromHandler))
				{
					UnlockEmailResponse responseMessage = new UnlockEmailResponse
					{
						Handler = GetType().FullName,
						MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
						SessionId = requestMessage.SessionId,
						UserId = requestMessage.UserId,
						UICulture = requestMessage.UICulture,
					};
					var replyMessage = MessageExtension.InstantiateFrom(responseMessage, requestMessage);
					await AldevikBus.Reply(Bus, replyMessage);
				}
			}
			catch (Exception exception)
			{
				_logger.Error(exception);
				// Without a bus nothing can be sent, so the exception is only logged.
				if (Bus == null) return;

				var businessExceptionMessage =
					ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, exception);
				await AldevikBus.Send(Bus, businessExceptionMessage);
			}
		}

		private void UnLockEmail(UnlockEmailRequest message)
		{
			using (var pm = new PersistenceManager())					
			using (IPersistenceManager p = pm.NativePersistenceManager())
			{								
				// The query selects all relationships for one EmailUniqueId, but only the first is
				// used below.
				IQuery query = p.Session.CreateQuery(
						"select u " +
						"from Dorneno.Kcs.Email.Entities.UserMailRelationship u " +
						"where u.EmailUniqueId = :EmailUniqueId");
				query.SetParameter("EmailUniqueId", message.EmailUniqueId);
				query.SetTimeout(-1);
				IList<UserMailRelationship> userMailList = query.List<UserMailRelationship>();

				// When no row matches, nothing is deleted and Handle still replies as it does
				// after a deletion; with several matches only the first in list order is removed.
				if (userMailList != null && userMailList.Count > 0)
				{
					p.Delete(userMailList[0]);
				}
			}
		}

		private static readonly object SynchRoot = new object();

	}
}
