using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// Answers a case type's document types (EntityId: "collection|case type"), as Connect lists
    /// them; on a failure or an unknown case type the answer holds none.
    /// </summary>
    public class GetDocumentTypesHandler : IHandleMessages<GetDocumentTypesRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public GetDocumentTypesHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetDocumentTypesHandler));
        }

        public async Task Handle(GetDocumentTypesRequest request)
        {
            var documentTypes = new List<string>();
            try
            {
                var connection = new ConnectServiceConnection(request.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                connection.InitConnection();
                try
                {
                if (connection.VelviViaClient != null)
                {
                    var caseType = connection.VelviViaClient.GetCaseTypeFromCollection(request.EntityId.ParseIdentifier(), request.EntityId.ParseCollectionIdentifier());
                    if (caseType != null)
                    {
                        documentTypes = connection.VelviViaClient.GetDocumentTypesFromCaseType(caseType).Select(t => t.Description).ToList();
                    }
                }
                }
                finally
                {
                    connection.CloseConnection();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error retrieving document types, returning none. Details: {0}", ex);
            }

            var response = new GetDocumentTypesResponse
            {
                DocumentTypes = documentTypes,
                SessionId = request.SessionId,
                MessageId = request.MessageId,
                UserId = request.UserId,
                UICulture = request.UICulture,
                Handler = GetType().FullName,
                LogOnName = request.LogOnName
            };
            await AldevikBus.Send(_bus, HubQueueName.DOCUMENT, response);
        }
    }
}
