/*
 * Handles a request to create or update a theme. It rejects a title that another theme already
 * uses, compared case-insensitively. Otherwise it saves the theme, replaces its settings rows and
 * replies on the theme queue with the outcome. CreateOrUpdateTheme does the database work and
 * overwrites the request's ThemeDto with the saved entity's data, so the reply sent afterwards
 * carries that data rather than the incoming one. When the incoming theme already had an Id, a
 * flag set during the save makes Handle run a link-detail update after replying. Any exception is
 * logged and sent as a business exception message on the same queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Entities;
using Dorneno.Kcs.Themes.Messages;
using HtmlAgilityPack;
using log4net;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Themes.Cdr
{
    public class CreateOrUpdateThemeHandler : IHandleMessages<CreateOrUpdateThemeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set only when the request carried a theme Id, marking an update rather than a create;
        /// Handle reads it after the response is sent.
        /// </summary>
        private bool _isEntityUpdated;

        public IBus Bus
        {
            get { return _bus; }
        }

        public CreateOrUpdateThemeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateThemeHandler));
        }

        public async System.Threading.Tasks.Task Handle(CreateOrUpdateThemeRequest requestMessage)
        {
            try
            {
                // The result is ItemNotFound when ThemeDto is null, AlreadyExists on a title
                // clash, and Success after a save.
                ActionResult actionResult = CreateOrUpdateTheme(requestMessage);
                await SendCreateOrUpdateThemeResponse(requestMessage, actionResult);

                if (_isEntityUpdated)
                {
                    // // Now update link detail

                    UpdateLinkDetail lDetail = new UpdateLinkDetail();
                    // Receives the ThemeDto that CreateOrUpdateTheme rebuilt from the saved
                    // entity, not the one that arrived.
                    lDetail.Update(requestMessage.ThemeDto);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);

                // Without an injected bus the failure is only logged and no exception message goes
                // out.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<ThemeBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(Bus, HubQueueName.THEME, exceptionMessage);
                }
            }
        }

        private ActionResult CreateOrUpdateTheme(CreateOrUpdateThemeRequest requestMessage)
        {
            _logger.Debug("CreateOrUpdate Theme ");
            var actionResult = ActionResult.ItemNotFound;
            if (requestMessage.ThemeDto != null)
            {
                using (PersistenceManager basePersistenceManager = new PersistenceManager())
                using (IPersistenceManager persistenceManager = basePersistenceManager.CdrPersistenceManager())
                {

                    // The title check runs in its own persistence scope before anything is
                    // written, so a clash returns without saving.
                    var availableTheme = IsThemeExists(requestMessage);
                    if (availableTheme == true)
                    {
                        _logger.Debug("Theme already exists with same name");
                        actionResult = ActionResult.AlreadyExists;
                        return actionResult; 
                    }

                    Theme entity = Theme.FromDto(requestMessage.ThemeDto);
                    // Must run before Save so that an update keeps the stored creator instead of
                    // taking the requesting user.
                    SetCreatedById(requestMessage.UserId, entity);
                    // Settings are detached so that saving the theme does not write them; they are
                    // rebuilt below after the old rows are deleted.
                    entity.Settings = null;
                    persistenceManager.Save(entity);
                    persistenceManager.CloseSession();
                    // Every existing setting row for the theme's Id is deleted before the new list
                    // is inserted, so settings are replaced as a whole rather than merged.
                    var query = persistenceManager.Session.CreateQuery("delete from Dorneno.Kcs.Themes.Entities.ThemeSetting ts where ts.ThemeId=:ThemeId");
                    query.SetParameter("ThemeId",requestMessage.ThemeDto.Id);
                    query.SetTimeout(-1);
                    query.ExecuteUpdate();
                    entity.Settings = ThemeSetting.FromDto(requestMessage.ThemeDto.Settings);
                    foreach (var setting in entity.Settings)
                    {
                        // Each new setting is tied to the entity just saved, so the rows belong to
                        // this theme.
                        setting.ThemeId = entity.Id;
                    }
                    persistenceManager.Save(entity.Settings);
                    _logger.Debug("Theme has been saved");

                    if (!string.IsNullOrEmpty(requestMessage.ThemeDto.Id))
                    {
                        _isEntityUpdated = true;
                    }

                    // StringRepresentation is held across the replacement of ThemeDto so the reply
                    // carries the caller's value rather than what ToDto produces.
                    string stringRepresentation = requestMessage.ThemeDto.StringRepresentation;
                    requestMessage.ThemeDto = Theme.ToDto(entity);
                    requestMessage.ThemeDto.StringRepresentation = stringRepresentation;
                    requestMessage.ThemeDto.ObjectSource = GetType().Namespace;
                    actionResult = ActionResult.Success;
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Returns true when a theme with the same upper-cased title exists and it is not the one
        /// being updated. Example: with no Id and title "Dark" while "DARK" exists, the result is
        /// true; with Id "7" when the first match is theme 7, it is false. Only the first matching
        /// row's Id is compared.
        /// </summary>
        private bool IsThemeExists(CreateOrUpdateThemeRequest requestMessage)
        {
            bool availableTheme = false;
            using (PersistenceManager basePersistenceManager = new PersistenceManager())
            using (IPersistenceManager persistenceManager = basePersistenceManager.CdrPersistenceManager())
            {
                var query = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Themes.Entities.Theme t where upper(t.Title)=:Title");
                query.SetParameter("Title",requestMessage.ThemeDto.Title.ToUpper());
                query.SetTimeout(-1);
                IList<Theme> themeList = new List<Theme>();
                themeList = query.List<Theme>();
                if (themeList.Count > 0)
                {
                    if (string.IsNullOrEmpty(requestMessage.ThemeDto.Id) ||
                        (!string.IsNullOrEmpty(requestMessage.ThemeDto.Id) &&
                         themeList[0].Id != requestMessage.ThemeDto.Id))
                    {
                        availableTheme = true;
                    }
                }
            }
            return availableTheme;
        }

        /// <summary>
        /// For a new theme (empty Id) the creator is the requesting user. For an existing theme
        /// CreatedBy is copied from the stored row, and it stays as FromDto set it when no row is
        /// found. Errors are logged at debug level and swallowed, so the save still goes ahead.
        /// </summary>
        private void SetCreatedById(string userId, Theme theme)
        {
            try
            {
                if (string.IsNullOrEmpty(theme.Id))
                {
                    theme.CreatedBy = userId;
                }
                else
                {
                    using (PersistenceManager basePersistenceManager = new PersistenceManager())
                    using (IPersistenceManager persistenceManager = basePersistenceManager.CdrPersistenceManager())
                    {
                        var query = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Themes.Entities.Theme t where t.Id=:Id");
                        query.SetParameter("Id",theme.Id);
                        query.SetTimeout(-1);
                        IList<Theme> themeList = new List<Theme>();
                        themeList = query.List<Theme>();
                        if (themeList != null && themeList.Any())
                        {
                            theme.CreatedBy = themeList[0].CreatedBy;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        private async System.Threading.Tasks.Task SendCreateOrUpdateThemeResponse(CreateOrUpdateThemeRequest requestMessage, ActionResult result)
        {
            _logger.Debug("Sending SendCreateOrUpdateThemeResponse");
            CreateOrUpdateThemeResponse response = new CreateOrUpdateThemeResponse();

            response.Handler = GetType().FullName;
            // The Rebus correlation id comes from the current message context, so this must run
            // while a message is being handled.
            response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            response.ThemeDto = requestMessage.ThemeDto;
            response.Result = result;
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;

            CreateOrUpdateThemeResponse eResponse = response.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.THEME, eResponse);

        }
    }
}
