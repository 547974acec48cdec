/*
 * Runs a related-object search that returns themes for a set of native objects. Handle first has
 * SearchValidator narrow the request's related-object list. Only if some objects remain does it
 * send a SearchStarted notification, load the matching themes with their settings, send them back
 * in chunks as SearchRelatedResponse messages, and then send SearchCompleted. The instance flag
 * isSearchStartedMessageSent links the two notifications, so SearchCompleted goes out only after a
 * SearchStarted was sent, including on the error path. Every outgoing message goes to the THEME
 * hub queue through AldevikBus.Send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Entities;
using Dorneno.Kcs.Themes.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using log4net;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Themes.Cdr
{
    public class SearchRelatedThemeToNativeHandler : IHandleMessages<SearchRelatedThemeToNative>
    {
        #region Private Variables

        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent; it is the only
        /// state the two notification methods share.
        /// </summary>
        private bool isSearchStartedMessageSent;
        #endregion

        #region Public Variables

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructors

        public SearchRelatedThemeToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedThemeToNativeHandler));
        }

        #endregion

        public async Task Handle(SearchRelatedThemeToNative message)
        {
            try
            {
                // The parsed list replaces the request's own list, so SearchRelatedTheme later
                // reads only the objects SearchValidator returned for the theme entity type and
                // the main item.
                message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Theme, message.MainItem, message.SearchRelatedObjectList);
                // proceed if related objects are found
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count() > 0)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTheme(message);
                    // Runs even when SearchRelatedTheme found no visible theme and sent no
                    // response, so the requester still sees the search finish.
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    // On failure the error goes to the THEME queue as a
                    // ThemeBusinessExceptionMessage, and SearchCompleted follows only if
                    // SearchStarted had already been sent; a failure inside SearchValidator
                    // therefore produces the error message alone.
                    var messageFromException = ExceptionTransmitter.GetMessageUsingException<ThemeBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, HubQueueName.THEME, messageFromException);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedTheme(SearchRelatedThemeToNative requestMessage)
        {
            // The ObjectId of each related object becomes a theme Id in the IN list.
            var searchNativeRelatedObjectListIds = requestMessage.SearchRelatedObjectList.Select(m => m.ObjectId).ToList();
            if (searchNativeRelatedObjectListIds != null && searchNativeRelatedObjectListIds.Any())
            {
                using (var persistanceManager = new PersistenceManager())
                {
                    using (var cdrPersistanceManager = persistanceManager.CdrPersistenceManager())
                    {
                        var queryString = "select t from Dorneno.Kcs.Themes.Entities.Theme t where t.Id in (:ThemeIds)";
                        var query = cdrPersistanceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        // All ids are bound as one parameter list rather than joined into the
                        // query text.
                        query.SetParameterList("ThemeIds", searchNativeRelatedObjectListIds);
                        var queryResultList = query.List<Theme>().ToList();
                        // Unpublished themes stay only for their creator.
                        if (queryResultList != null)
                        {
                            // A theme is kept when it is published or when the requesting user
                            // created it; for example, an unpublished theme created by another
                            // user is dropped.
                            queryResultList.RemoveAll(t => !t.IsPublished && t.CreatedBy != requestMessage.UserId);
                        }
                        if (queryResultList != null && queryResultList.Count > 0)
                        {
                            var themeDtoList = new List<BaseDto>();
                            foreach (var theme in queryResultList)
                            {
                                // Settings are loaded with one extra query per remaining theme and
                                // assigned before Theme.ToDto, so the DTO is built from a theme
                                // that carries its settings.
                                string settingsQueryString = @"select ts from Dorneno.Kcs.Themes.Entities.ThemeSetting ts where ts.ThemeId =:Id ";
                                var settingsQuery = cdrPersistanceManager.Session.CreateQuery(settingsQueryString);
                                settingsQuery.SetTimeout(-1);
                                settingsQuery.SetParameter("Id", theme.Id);
                                theme.Settings = settingsQuery.List<ThemeSetting>().ToList();

                                var themeDto = Theme.ToDto(theme);
                                // ObjectSource records this handler's namespace, and the DTO is
                                // marked partial with its description cleared.
                                themeDto.ObjectSource = GetType().Namespace;
                                themeDto.Partial = true;
                                themeDto.Description = string.Empty;
                                themeDtoList.Add(themeDto);

                            }
                            // Reached only when at least one theme survived the filter.
                            await SendResponseMessage(themeDtoList, requestMessage);
                        }
                    }
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> themeDtoList, SearchRelatedThemeToNative requestMessage)
        {
            // The DTOs are split by HandlerSettings.ResultPerResponse, and one
            // SearchRelatedResponse is sent per part, each copying the request's session, unique
            // id, user and UI culture.
            List<List<BaseDto>> splitedList = themeDtoList.Split(HandlerSettings.ResultPerResponse).ToList();
            foreach (var list in splitedList)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedThemeToNative, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = GetType().FullName;
                // MessageId takes the correlation id header of the message being handled, read
                // from Rebus's current message context, so this must run inside a handler call.
                responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = list;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Theme;
                await AldevikBus.Send(Bus, HubQueueName.THEME, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedThemeToNative requestMessage)
        {
            SearchStarted searchStartedMessage = new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Theme, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
            searchStartedMessage = searchStartedMessage.InstantiateFrom<SearchRelatedThemeToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.THEME, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedThemeToNative requestMessage)
        {
            // A second call without a new SearchStarted sends nothing, because the flag is cleared
            // below.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompletedMessage = new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Theme, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = requestMessage.UniqueId };
                searchCompletedMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedThemeToNative, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.THEME, searchCompletedMessage);
            }
        }
    }
}
