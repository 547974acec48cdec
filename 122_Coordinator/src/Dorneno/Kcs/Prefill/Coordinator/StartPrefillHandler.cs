using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Prefill.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Configuration.Entities;
using NHibernate;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Prefill.Coordinator
{
    /// <summary>
    /// Background handler for the service.
    /// </summary>
    public sealed class StartPrefillHandler : IHandleMessages<StartPrefillSagaRequest>, IHandleMessages<StartContentRequest>
    {
        #region Fields

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StartPrefillHandler class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public StartPrefillHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartPrefillHandler));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Handles the specified start prefill saga request.
        /// </summary>
        /// <param name="startPrefillSagaRequest">The start prefill saga request.</param>
        /// <returns></returns>
        public async Task Handle(StartPrefillSagaRequest startPrefillSagaRequest)
        {
            try
            {
                if (startPrefillSagaRequest != null)
                {
                    // Any other pre-fill handler is active or not
                    _logger.Debug("Checking active pre-fill handler");
                    // Nothing is sent when no other pre-fill handler is enabled, so the requester
                    // then gets no response.
                    if (IsAnyPreFillHandlerActive())
                    {
                        await Task.Run(() => SendStartPrefillRequest(startPrefillSagaRequest));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On failure a response with a null list is sent to the product hub; a null
                // request throws again here.
                await SendStartPrefillResponse(startPrefillSagaRequest);
            }
        }

        /// <summary>
        /// Determines whether [is any pre fill handler active].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is any pre fill handler active]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsAnyPreFillHandlerActive()
        {
            bool isAnyPreFillHandlerActive = false;
            var persistenceManager = new PersistenceManager().NativePersistenceManager();
            // Matches enabled flags case-insensitively in every namespace starting with
            // DORNENO.KCS.PREFILL.
            IQuery query = persistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :name and upper(c.NamespaceFqdn) like :namespace");
            query.SetParameter("name", "HANDLERENABLED".ToUpperInvariant());
            query.SetParameter("namespace", "DORNENO.KCS.PREFILL%".ToUpperInvariant());
            query.SetTimeout(-1);
            IList<ConfigurationVariable> configurationVariableList = query.List<ConfigurationVariable>();
            if (configurationVariableList != null && configurationVariableList.Count > 0)
            {
                foreach (ConfigurationVariable curConfigurationVariable in configurationVariableList)
                {
                    // This coordinator's own namespace is excluded, so only another handler's True
                    // value counts.
                    if (string.Compare(curConfigurationVariable.Value, "True", StringComparison.OrdinalIgnoreCase) == 0
                        && string.Compare(curConfigurationVariable.NamespaceFqdn, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        isAnyPreFillHandlerActive = true;
                        break;
                    }
                }
            }
            return isAnyPreFillHandlerActive;
        }

        /// <summary>
        /// Sends the start prefill response.
        /// </summary>
        /// <param name="startPrefillSagaRequest">The start prefill saga request.</param>
        /// <returns></returns>
        private async Task SendStartPrefillResponse(StartPrefillSagaRequest startPrefillSagaRequest)
        {
            var startPrefillResponse = new StartPrefillResponse();
            startPrefillResponse.BaseDtoList = null;
            startPrefillResponse.LogOnName = startPrefillSagaRequest.LogOnName;
            startPrefillResponse.Handler = GetType().FullName;
            startPrefillResponse.UICulture = startPrefillSagaRequest.UICulture;

            startPrefillResponse.MessageId = startPrefillSagaRequest.MessageId;
            startPrefillResponse.UserId = startPrefillSagaRequest.UserId;
            startPrefillResponse.SessionId = startPrefillSagaRequest.SessionId;
            await AldevikBus.Send(Bus, HubQueueName.PRODUCT, startPrefillResponse);
        }

        /// <summary>
        /// Sends the start prefill request.
        /// </summary>
        /// <param name="startPrefillSagaRequest">The start prefill saga request.</param>
        private void SendStartPrefillRequest(StartPrefillSagaRequest startPrefillSagaRequest)
        {
            var startPrefilRequest = new StartPrefillRequest();
            startPrefilRequest.UriText = startPrefillSagaRequest.UriText;

            startPrefilRequest.SessionId = startPrefillSagaRequest.SessionId;
            startPrefilRequest.MessageId = startPrefillSagaRequest.MessageId;
            startPrefilRequest.UICulture = startPrefillSagaRequest.UICulture;

            Bus.Publish(startPrefilRequest).GetAwaiter().GetResult();
        }

        /// <summary>
        /// This method publishes the start content request
        /// </summary>
        /// <param name="message">The Message</param>
        /// <remarks></remarks>
        public async Task Handle(StartContentRequest message)
        {
            // The request is republished unchanged to all subscribers.
            await Bus.Publish(message);
        }

        #endregion
    }
}
