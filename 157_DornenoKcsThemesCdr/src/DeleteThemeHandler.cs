/*
 * Handles a theme delete request. It looks up the theme by the request's Id, deletes it and
 * replies on the theme queue. A Success reply is followed by a request on the system components
 * queue to remove the theme from popular items. A null ThemeDto gets an ItemNotFound reply. Any
 * exception is logged and sent as a business exception message on the theme queue.
 */
using System;
using System.Linq;
using Castle.Windsor;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Themes.Entities;
using Dorneno.Kcs.Themes.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.SystemComponents.Messages;

namespace Dorneno.Kcs.Themes.Cdr
{
    public class DeleteThemeHandler : IHandleMessages<DeleteThemeRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public DeleteThemeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteThemeHandler));
        }

        public async System.Threading.Tasks.Task Handle(DeleteThemeRequest requestMessage)
        {
            try
            {
                _logger.Debug("Delete ThemeRequest");
                if (requestMessage.ThemeDto != null)
                {
                    using (PersistenceManager basePersistenceManager = new PersistenceManager())
                    using (IPersistenceManager persistenceManager = basePersistenceManager.CdrPersistenceManager())
                    {
                        var query = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Themes.Entities.Theme t where t.Id=:ThemeId");
                        query.SetParameter("ThemeId", requestMessage.ThemeDto.Id);
                        query.SetTimeout(-1);
                        // Only the first row the Id query returns is deleted.
                        var theme = query.List<Theme>().FirstOrDefault();
                        if (theme != null)
                        {
                            persistenceManager.Delete(theme);
                            _logger.Debug("theme Successfully Deleted");
                            // The reply and the follow-up request are sent while the persistence
                            // scope is still open.
                            await SendDeleteThemeResponseMessage(ActionResult.Success, requestMessage);
                        }
                    }
                }
                else
                {
                    await SendDeleteThemeResponseMessage(ActionResult.ItemNotFound, requestMessage);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (_bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ThemeBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(_bus, HubQueueName.THEME,exceptionMessage);
                }
            }
        }

        private async System.Threading.Tasks.Task SendDeleteThemeResponseMessage(ActionResult result, DeleteThemeRequest deleteThemeRequest)
        {
            _logger.Debug("Sending HandleThemeResponse");


            DeleteThemeResponse deleteThemeResponse = new DeleteThemeResponse();
            deleteThemeResponse.Result = result;
            // EntityId is null only on the ItemNotFound path, where there is no ThemeDto.
            deleteThemeResponse.EntityId = deleteThemeRequest.ThemeDto != null
                ? deleteThemeRequest.ThemeDto.Id
                : null;
            deleteThemeResponse.Handler = GetType().FullName;
            // The correlation id is read from the current Rebus message context, so this runs only
            // while a message is being handled.
            deleteThemeResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            deleteThemeResponse.SessionId = deleteThemeRequest.SessionId;
            deleteThemeResponse.UserId = deleteThemeRequest.UserId;
            deleteThemeResponse.UniqueId = deleteThemeRequest.UniqueId;

            DeleteThemeResponse response = deleteThemeResponse.InstantiateFrom(deleteThemeRequest);
            await AldevikBus.Send(_bus, HubQueueName.THEME,response);

            // Checked on the instance returned by InstantiateFrom, which is the one that was sent.
            if (response.Result == ActionResult.Success)
            {
                // // send remove popular item request for the deleted theme
                await SendRemovePopularItemRequest(response);
            }
        }

        /// <summary>
        /// Failures are logged and swallowed here. The delete reply has already gone out, so they
        /// never reach Handle's catch and produce a business exception message.
        /// </summary>
        private async System.Threading.Tasks.Task SendRemovePopularItemRequest(DeleteThemeResponse response)
        {
            try
            {
                RemovePopularItemRequest requestMessage = new RemovePopularItemRequest()
                {
                    ObjectId = response.EntityId,
                    ObjectType = StringFunctions.ToString(EntityFqdn.Theme),
                    ObjectSource = GetType().Namespace
                };

                await AldevikBus.Send(_bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, requestMessage);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }
    }
}
