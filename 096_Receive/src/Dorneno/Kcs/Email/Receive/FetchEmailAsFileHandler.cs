/*
 * Handles a FetchEmailAsFileRequest by turning its email id into an EmailDto, fetching that mail
 * through Global, saving it as an .eml file in the application temp folder and replying with a
 * download ticket id and the subject. Handle copies the session and user ids into fields before
 * calling ProcessEmailId, which reads them to configure Global. The response goes to the
 * DOCUMENTS_VELVIVIA queue.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Receive
{
    public class FetchEmailAsFileHandler : IHandleMessages<FetchEmailAsFileRequest>
	{
		public IBus Bus
		{
			get
			{
				return _bus;
			}
		}
		
		private string sessionId = string.Empty;
		private string userId = string.Empty;
		private string clientId = string.Empty;
		
		private readonly IBus _bus;
		private ILog _logger;

		public FetchEmailAsFileHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(FetchEmailAsFileHandler));
		}

		/// <summary>
		/// Returns an empty EmailDto for a null or empty id; otherwise it sets Id and a header
		/// whose EmailSource stays OUTBOX only when the parsed key is empty.
		/// </summary>
		private EmailDto CreateEmailContect(string emailId)
		{
			EmailDto email = new EmailDto();
			if (!String.IsNullOrEmpty(emailId))
			{
				string primaryKey;
                Global.ParseId(emailId, out primaryKey);
				email.Id = emailId;
				email.Header = new EmailHeaderDto();
				EmailSource emailSource = EmailSource.OUTBOX;
				if (!String.IsNullOrEmpty(primaryKey))
				{
					// Matching ignores case; a non-empty key overwrites emailSource whether or not
					// parsing succeeds.
					Enum.TryParse(primaryKey, true, out emailSource);
				}
				email.Header.EmailSource = emailSource;
			}
			return email;
		}

		private FetchEmailAsFileResponse ProcessEmailId(EmailDto emailData, FetchEmailAsFileRequest message)
		{
			FetchEmailAsFileResponse response = new FetchEmailAsFileResponse();
			if (emailData != null)
			{
				// Fetch and save email.
				Chilkat.Email mail = null;
				// Declared outside the using block so the ticket can be built from the path after
				// Global is disposed.
				string filePath;
                DownloadTicket ticket;
                using (var global = new Global())
                {
                    global.ConfigureMailInformation = Global.CreateConfigureMailInformation(userId, sessionId);
                    mail = global.GetMail(emailData);

                    // Save email to file.
                    filePath = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString() + ".eml");
                    bool success = mail != null && mail.SaveEml(filePath);
                }
				// Create download ticket.
				ticket = mail != null ? DownloadTicket.CreateFromFile(filePath, message.SessionId, Path.GetDirectoryName(filePath)) : null;
				// There is no ticket, and so no DownloadTicketId, when GetMail returned null.
				if (ticket != null)
				{
					response.DownloadTicketId = ticket.TicketId;
				}
				// Set subject.
				if (mail != null)
				{
					response.Subject = mail.Subject;
				}
				response.EndDate = DateTime.Now;
			}
			return response;
		}

		public async Task Handle(FetchEmailAsFileRequest message)
		{
			// These assignments must come before ProcessEmailId reads the fields; the fields keep
			// the values of the latest request.
			sessionId = message.SessionId;
			userId = message.UserId;
			FetchEmailAsFileResponse response = ProcessEmailId(CreateEmailContect(message.EmailId), message);
			response.MessageId = message.MessageId;
			response.SessionId = message.SessionId;
			response.UserId = message.UserId;
			response.Handler = message.Handler;
			response.UniqueId = message.UniqueId;
			// Send response.
			await AldevikBus.Send(Bus,  ComponentQueueName.DOCUMENTS_VELVIVIA, response);
		}
	}
}
