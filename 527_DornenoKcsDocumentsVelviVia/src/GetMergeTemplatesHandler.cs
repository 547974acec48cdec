/*
 * Answers merge-template requests with a string dictionary read for the request's CollectionId.
 * Handle always sends a response: GetMergeTemplates opens a connection from LogOnName and
 * HandlerSettings values and queries the service client, and if that yields null or throws, the
 * error is logged and an empty dictionary goes out instead. The response is sent to the DOCUMENT
 * hub queue, not to a return address.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Documents.VelviVia
{
    public class GetMergeTemplatesHandler : IHandleMessages<GetMergeTemplatesRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public GetMergeTemplatesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetMergeTemplatesHandler));
        }

        public async Task Handle(GetMergeTemplatesRequest request)
        {
            _logger.Debug("Handling GetMergeTemplatesRequest");
            var mergeTemplates = new Dictionary<string, string>();            
            try
            {
                // The ?? turns a null result, as when the client is missing, into the empty
                // dictionary made above, so SendResponse never gets null.
                mergeTemplates = GetMergeTemplates(request) ?? mergeTemplates;

            }
            catch (Exception ex)
            {
                // This call binds to ILog.Error(object, Exception), so ex is attached to the entry
                // as its exception; the empty dictionary is sent afterwards.
                _logger.Error("Error retrieving mergetemplates, returning empty template list. Details: {0}", ex);
            }

            await SendResponse(mergeTemplates, request);
        }

        private Dictionary<string, string> GetMergeTemplates(GetMergeTemplatesRequest request)
        {

            Dictionary<string, string> mergeTemplates = null;
            ConnectServiceConnection connection = new ConnectServiceConnection(request.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading,HandlerSettings.ConnectViaUrl);
            connection.InitConnection();
            try
            {

            // VelviViaClient is null when the connection could not be set up. The method then
            // returns null, not an empty dictionary.
            if(connection.VelviViaClient != null)
            {
                // The Document only carries the collection id for the lookup of the
                // "MergeTemplates" values; the two trailing arguments are passed as null.
                Entity entity = new Document();
                
                entity.CollectionIdentifier = request.CollectionId;
                mergeTemplates = connection.VelviViaClient.GetPossibleTableValues(entity, "MergeTemplates", null, null);
                // If GetPossibleTableValues returns null, Count throws NullReferenceException
                // here; Handle catches it and sends an empty dictionary.
                _logger.Debug($"Received {mergeTemplates.Count} merge templates from Connect");
            } else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");

            }

            }
            finally
            {
            // The connection is closed on both paths, also when GetPossibleTableValues throws.
            connection.CloseConnection();
            connection = null;
            }

            return mergeTemplates;
        }

        /// <summary>
        /// Sends the response message containing the merge templates.
        /// </summary>
        /// <param name="mergeTemplates">The merge templates.</param>
        /// <param name="requestMessage">the original requestmessage.</param>
        /// <returns></returns>
        private async Task SendResponse(Dictionary<string, string> mergeTemplates, GetMergeTemplatesRequest requestMessage)
        {
            var response = new GetMergeTemplatesResponse();
            response.AddValues(mergeTemplates); ;

            response.SessionId = requestMessage.SessionId;
            // Copied from the request rather than read from the Rebus correlation header.
            response.MessageId = requestMessage.MessageId;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.Handler = this.GetType().FullName;
            response.LogOnName = requestMessage.LogOnName;
            // Goes to HubQueueName.DOCUMENT regardless of where the request came from.
            await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
        }
    }
}
