using System;
using System.IO;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;


namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Handler for FetchEmailAsFileRequest messages, which retrieves the raw MIME content of an
    /// emailMessage as a temporary file and sends it back to the requesting component via
    /// a FetchEmailAsFileResponse.
    /// </summary>
    public class FetchEmailAsFileHandler : IHandleMessages<FetchEmailAsFileRequest>
    {
        private readonly Rebus.Bus.IBus _bus;
        private ILog _logger;

        public Rebus.Bus.IBus Bus { get { return _bus; } }

        private string sessionId = string.Empty;
        private string userId = string.Empty;
        private string clientId = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FetchEmailAsFileHandler(Rebus.Bus.IBus bus)
        {
            _bus = bus;
	    _logger = LogManager.GetLogger(typeof(FetchEmailAsFileHandler));
        }

        /// <summary>
        /// Handles a FetchEmailAsFileRequest message by retrieving the emailMessage's raw MIME content from
        /// Exchange, writing it to a temporary file, and sending a FetchEmailAsFileResponse back to
        /// the requesting component.
        /// </summary>
        /// <param name="message">The FetchEmailAsFileRequest message containing the emailMessage ID to retrieve.</param>
        public async System.Threading.Tasks.Task Handle(FetchEmailAsFileRequest message)
        {
            try
            {
		string uniqueId = string.Empty;
                string mailboxAddress;

                // parse the emailMessage id into its parts
                string id = Helper.ParseId(message.EmailId, out uniqueId, out mailboxAddress);

		EWSClient ewsClient = new EWSClient(mailboxAddress);

                // Retrieve the emailMessage from Exchange
                EmailMessage emailMessage;
                // A unique id of "Sentbox" means the email is looked up by the Guid parsed from
                // the id together with the requesting user; every other id goes through the plain
                // lookup with the Exchange id parsed from it.
                if (string.Compare(uniqueId, "Sentbox", StringComparison.OrdinalIgnoreCase) == 0)
                    emailMessage = ewsClient.GetEmailByExtendedId(Guid.Parse(id), message.UserId);
                else
                    emailMessage = ewsClient.GetEmailById("", id) as EmailMessage;

                // Loading MIME content and subject in one call keeps it to a single Exchange round
                // trip. If the lookup returned null, this line throws, and the catch below only
                // logs the error, so no response is sent.
                emailMessage.Load(new PropertySet { ItemSchema.MimeContent, ItemSchema.Subject });
                MimeContent mimeContent = emailMessage.MimeContent;

                // Write the raw MIME content to a temporary file.
                string path = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), Guid.NewGuid().ToString() + ".eml");
                // FileMode.Create overwrites any existing file, but the name is a fresh Guid, so
                // each request gets its own .eml file in the application temp folder.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(mimeContent.Content, 0, mimeContent.Content.Length);
                }

                // Create a download ticket for the temporary file.
                DownloadTicket dt = DownloadTicket.CreateFromFile(path, message.SessionId, Path.GetDirectoryName(path));

                // Send the response back to the requesting component, including the download ticket ID and the email subject.
                FetchEmailAsFileResponse response = new FetchEmailAsFileResponse
                {
                    MessageId = !String.IsNullOrEmpty(message.MessageId) ? message.MessageId : global::Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    SessionId = message.SessionId,
                    UserId = message.UserId,
                    Handler = message.Handler,
                    DownloadTicketId = dt.TicketId,
                    UniqueId = message.UniqueId,
                };

                if (emailMessage != null)
                {
                    response.Subject = emailMessage.Subject;
                
                }

                // Responses go back to the queue of the handler named in FromHandler; a request
                // without one is answered on the documents queue.
                if (string.IsNullOrEmpty(message.FromHandler))
                {
                    await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_VELVIVIA, response);
                }
                else
                {
                    await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), response);
                }

            }
            catch (Exception e)
            {
                // Any failure is only logged, so the requester gets no response, not even an error
                // response, and must rely on its own timeout.
                _logger.Error(e);
            }

        }

    }
}
