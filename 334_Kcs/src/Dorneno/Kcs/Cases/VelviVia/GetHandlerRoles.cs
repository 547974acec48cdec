/*
 * Looks up the values allowed for a case's handler-role field through a VelviVia connection and
 * replies on the CASE queue. Handle opens a ConnectServiceConnection under the requester's log-on
 * name and checks that the configured new-case collection is among the CASE collections it can
 * reach. For a case type without a handler role, it saves a fixed placeholder case and reads the
 * role field's possible table values from it. The connection is closed in a finally block, any
 * exception is logged and forwarded as a BusinessExceptionMessage, and a GetHandlerRolesResponse
 * is sent on every path, with null roles when nothing was found or a step threw first.
 */
using Dorneno.Kcs.Cases.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using System;

namespace Dorneno.Kcs.Cases.VelviVia
{
    public class GetHandlerRoles : IHandleMessages<GetHandlerRolesRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Fixed identifier for the placeholder case; because it never changes, repeated requests
        /// update the same record in the collection instead of inserting a new one each time.
        /// </summary>
        private const string dummyCaseId = "93b2c1cd-0a5a-4822-8957-55fe0b8a3d18";
        /// <summary>
        /// Gets the Bus for communication
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        public GetHandlerRoles(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetHandlerRoles));
        }

        /// <summary>
        /// Gets a handler roles from Connect.
        /// </summary>
        /// <param name="message">Case Message</param>
        public async Task Handle(GetHandlerRolesRequest message)
        {
            // Stays null unless a role list is found; the response sent at the end carries
            // whatever this holds, including null after an exception.
            List<string> lstRoles = null;
            try
            {
                var connectServiceHelper = new ConnectServiceConnection(message.LogOnName,
                    SettingManager.NewHandlerSetting.ConnectPassword,
                    SettingManager.NewHandlerSetting.ConnectSystemCode,
                    SettingManager.NewHandlerSetting.ConnectUrl, enableHttpsOffloading: SettingManager.EnableHttpsOffloading, connectViaUrl: SettingManager.ConnectViaUrl);
                connectServiceHelper.InitConnection();

                try
                {
                Entity caseData = null;
                // Both the collection setting and a live client are needed; if either is missing,
                // the else branch logs a connection failure and no roles are looked up.
                if (!string.IsNullOrEmpty(SettingManager.NewHandlerSetting.NewCaseCollectionIdentifier)
                    && connectServiceHelper.VelviViaClient != null)
                {
                    // Checking if configured collection is valid and has access to the collection
                    var getCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "CASE", true);
                    if (getCollections.Contains(SettingManager.NewHandlerSetting.NewCaseCollectionIdentifier))
                    {
                        // Create a dummy case to get possible table values for Handler Role field
                        var caseEnt = new Case
                        {
                            Identifier = dummyCaseId,
                            Description = "Dummy case for testing",
                            Handler = "Dummy handler",
                            StartDate = DateTime.Now,
                            Result = "Dummy result description",
                            DestructionDate = DateTime.Now.AddDays(1),
                            DesiredEndDate = DateTime.Now.AddDays(1),
                            MaximumEndDate = DateTime.Now.AddDays(1),
                            CollectionIdentifier = SettingManager.NewHandlerSetting.NewCaseCollectionIdentifier
                        };
                        // Without an EntityId no case type is resolved and lstRoles stays null.
                        if (!string.IsNullOrEmpty(message.EntityId))
                        {
                            // EntityId carries both the existing case's identifier and its
                            // collection identifier, parsed apart here to fetch that case's type.
                            var existingCaseId = ServiceHelper.ParseIdentifier(message.EntityId);
                            var existingCaseCollectionId = ServiceHelper.ParseCollectionIdentifier(message.EntityId);
                            caseEnt.CaseType = connectServiceHelper.VelviViaClient.GetCaseTypeFromCollection(existingCaseId, existingCaseCollectionId);
                            // Only a resolved case type with HandlerRoleSpecified false takes the
                            // lookup path; a null case type or one that already specifies a
                            // handler role goes to the else branch and yields the single role
                            // "Default".
                            if (caseEnt.CaseType != null && !caseEnt.CaseType.HandlerRoleSpecified)
                            {
                                // The existence check chooses between update and insert, so the
                                // placeholder is written once and then overwritten on later
                                // requests.
                                if(connectServiceHelper.VelviViaClient.GetCaseFromCollection(dummyCaseId, caseEnt.CollectionIdentifier) != null)
                                {
                                    caseData = connectServiceHelper.UpdateEntity(caseEnt);
                                }
                                else
                                {
                                    caseData = connectServiceHelper.InsertEntity(caseEnt);
                                }
                                // Possible values are read from the entity returned by update or
                                // insert, not from caseEnt itself; a null or empty result leaves
                                // lstRoles null.
                                var possibleValues = connectServiceHelper.VelviViaClient.GetPossibleTableValues(
                                    caseData, SettingManager.PropertyNameForHandlerRoleField, "", null);
                                if (possibleValues != null && possibleValues.Count > 0)
                                {
                                    lstRoles = possibleValues.Values.ToList();
                                }
                            }
                            else
                            {
                                lstRoles = new List<string>() { "Default" };
                            }
                        }
                    }
                }
                else
                {
                    _logger.Error($"Failed to initialize VelviVia Connection!!!");
                }
                }
                finally
                {
                // Runs on every path, including an exception, so the connection is always closed.
                connectServiceHelper.CloseConnection();
                }
                connectServiceHelper = null;
            }
            catch (Exception ex)
            {
                // The error message is sent before the normal response below, which still goes out
                // afterwards.
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<BusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CASE, busMessage);
                }
            }
            // Runs after both the success and the exception paths, so the requester always gets a
            // reply.
            await SendGetHandlerRolesResponse(lstRoles, message);
        }

        /// <summary>
        /// Copies session, message, user, culture and log-on values from the request so the reply
        /// can be matched to it, and sets Handler to this class's full type name; roles may be
        /// null.
        /// </summary>
        private async Task SendGetHandlerRolesResponse(List<string> roles,
            GetHandlerRolesRequest requestMessage)
        {
            var message = new GetHandlerRolesResponse();
            message.HandlerRoles = roles;
            message.SessionId = requestMessage.SessionId;
            message.MessageId = requestMessage.MessageId;
            message.UserId = requestMessage.UserId;
            message.UICulture = requestMessage.UICulture;
            message.Handler = GetType().FullName;
            message.LogOnName = requestMessage.LogOnName;
            await AldevikBus.Send(Bus, HubQueueName.CASE, message);
        }
    }
}
