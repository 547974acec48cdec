/*
 * Handles a request to store one application setting. The setting is looked up by key in the
 * native database, then updated or created, and the result is sent back as a reply. After the
 * reply, a request whose key is emailtemplates, in any letter case, is also forwarded unchanged to
 * the configuration cloud-sync queue. Separately, the XML helpers set the MODIFIEDBY and
 * MODIFIEDON attributes of dashboard or wallboard entries for a given user, with
 * ParseApplicationSetting choosing the parser by key.
 */
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration.Messages;
using System.Linq;
using NHibernate;
using System.Xml;
using Dorneno.Kcs.Core.Global;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SystemComponents.Native
{
    [Schema(ClassType.HandlerClass)]
    /// <summary>
    /// The class for update Application Settings.
    /// </summary>
    public class UpdateApplicationSettingsHandler : IHandleMessages<UpdateApplicationSettingRequest>
    {        
        #region Private Variables
        private ILog _logger;
        private readonly IBus _bus;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateApplicationSettingsHandler"/> class.
        /// </summary>
        public UpdateApplicationSettingsHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateEntityLinkHandler));
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async System.Threading.Tasks.Task Handle(UpdateApplicationSettingRequest message)
        {
            try
            {
                // The settings save runs inside the initializer, so a failure there skips both the
                // reply and the cloud sync and is logged and rethrown.
                var response = new UpdateApplicationSettingResponse
                {
                    Handler = this.GetType().FullName,
                    Result = UpdateApplicationSettings(message),
                    UserId = message.UserId,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                };
                var responseMessage = response.InstantiateFrom(message);
                // When the request has no setting, Result is Error rather than an exception, so a
                // reply is still sent.
                await AldevikBus.Reply(_bus, responseMessage);

                // The key check handles a null key and ignores case. The original request is
                // forwarded, not the response.
                if (message.ApplicationSettingDto != null && message.ApplicationSettingDto.Key != null && message.ApplicationSettingDto.Key.ToLowerInvariant() == "emailtemplates")
                {
                    await _bus.Advanced.Routing.Send(ComponentQueueName.CONGIFURATION_CLOUDSYNC, message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                throw;
            }
        }

        /// <summary>
        /// Creates or updates the application setting.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        private ActionResult UpdateApplicationSettings(UpdateApplicationSettingRequest message)
        {
            // Error is returned only when the request carries no setting; a failing query or save
            // throws instead.
            ActionResult returnValue = ActionResult.Error;
            var applicationSettingDto = message.ApplicationSettingDto;
            if (applicationSettingDto != null)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        var query = nativePersistenceManager.Session.CreateQuery("select ap from Dorneno.Kcs.Configuration.Entities.ApplicationSetting ap where ap.Key=:Key");
                        query.SetTimeout(-1);
                        query.SetParameter("Key", applicationSettingDto.Key);
                        var applicationSetting = query.List<ApplicationSetting>();

                        ApplicationSetting applicationSettingEntity;
                        // When several rows share the key, only the first one returned is updated,
                        // and only Value is copied from the DTO; other DTO fields are ignored for
                        // an existing row.
                        if (applicationSetting != null && applicationSetting.Any())
                        {
                            applicationSettingEntity = applicationSetting[0];
                            applicationSettingEntity.Value = applicationSettingDto.Value;
                        }
                        else
                        {
                            // When the key is not found, a new entity is built from the whole DTO.
                            applicationSettingEntity = ApplicationSetting.FromDto(applicationSettingDto);
                        }

                        nativePersistenceManager.Save<ApplicationSetting>(applicationSettingEntity);
                        returnValue = ActionResult.Success;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Parse Application Setting based on key
        /// </summary>
        /// <param name="applicationSetting">
        /// The application setting.
        /// </param>
        /// <returns>True if settings saved else false.</returns>
        private bool ParseApplicationSetting(ApplicationSetting applicationSetting, string userId)
        {
            // Returns false only when parsing throws, for example on malformed XML, after logging
            // the exception. Keys other than the two below leave Value untouched and return true.
            bool returnValue = true;
            try
            {
                // Keys are matched case-insensitively. A null Key throws inside the try, so it
                // also returns false.
                switch (applicationSetting.Key.ToUpperInvariant())
                {
                    case "CONFIGUREDASHBOARD":
                        // Value is replaced only after parsing succeeds, so a failure leaves the
                        // old value in place.
                        applicationSetting.Value = ParseDashboardSetting(applicationSetting.Value, userId);
                        break;
                    case "CONFIGUREWALLBOARD":
                        applicationSetting.Value = ParseWallboarddSetting(applicationSetting.Value, userId);
                        break;
                }
            }
            catch (Exception Exception)
            {
                _logger.Error(Exception);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Parses the dashboard settings.
        /// </summary>
        /// <param name="settings">
        /// The settings.
        /// </param>
        /// <returns>the parsed setting string</returns>
        private string ParseDashboardSetting(string settings, string userId)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the XML are not fetched.
            xmlDoc.XmlResolver = null;
            // Malformed input throws XmlException here, and ParseApplicationSetting catches it.
            xmlDoc.LoadXml(settings);

            // The path is evaluated from the document node, so DASHBOARD elements must be direct
            // children of a DASHBOARDSETTING root element.
            var nodes = xmlDoc.SelectNodes("DASHBOARDSETTING/DASHBOARD");
            if (nodes != null && nodes.Count > 0)
            {
                foreach (XmlNode node in nodes)
                {
                    // Only attributes that already exist are updated; no attribute is added.
                    if (node.Attributes["MODIFIEDBY"] != null)
                    {
                        node.Attributes["MODIFIEDBY"].Value = userId;
                    }

                    if (node.Attributes["MODIFIEDON"] != null)
                    {
                        // The timestamp uses local time, month first, on a 24-hour clock.
                        node.Attributes["MODIFIEDON"].Value = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss");
                    }
                }

                settings = xmlDoc.OuterXml;
            }

            // When no nodes match, the input string is returned exactly as given rather than
            // re-serialized.
            return settings;
        }

        /// <summary>
        /// Parses the wallboard settings.
        /// </summary>
        /// <param name="settings">
        /// The settings.
        /// </param>
        /// <returns>the parsed setting string</returns>
        private string ParseWallboarddSetting(string settings, string userId)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(settings);

            // Follows the same steps as the dashboard parser, for WALLBOARD children of a
            // WALLBOARDSETTING root element.
            var nodes = xmlDoc.SelectNodes("WALLBOARDSETTING/WALLBOARD");
            if (nodes != null && nodes.Count > 0)
            {
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes["MODIFIEDBY"] != null)
                    {
                        node.Attributes["MODIFIEDBY"].Value = userId;
                    }

                    if (node.Attributes["MODIFIEDON"] != null)
                    {
                        node.Attributes["MODIFIEDON"].Value = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss");
                    }
                }

                settings = xmlDoc.OuterXml;
            }

            return settings;
        }
    }
}
