/*
 * Rewrites stored application setting values of five value types into XML form and saves them
 * back. ImportXml first makes sure a persistence manager exists, using one passed to the
 * constructor or creating a native one. It then loads the namespaces that have a HANDLERENABLED
 * variable and, for each matching setting, swaps its value for the XML that a per-key builder
 * produces from that list. Availability settings get a map of availability handler namespaces to
 * their enabled values instead. Errors are written to the console; a failure on one setting does
 * not stop the others, and any other failure makes ImportXml return false.
 */
using System.Linq;
using Dorneno.Kcs.Configuration.Entities;
using NHibernate;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Configuration.Manager
{
    public sealed class ImportUpdatedXmlApplicationSettings : IDisposable
    {
        /// <summary>
        /// Null until it is passed in or InitPersistenceManager creates one; Dispose releases it
        /// either way.
        /// </summary>
        private IPersistenceManager persistenceManager = null;

        public ImportUpdatedXmlApplicationSettings()
        {
        }

        public ImportUpdatedXmlApplicationSettings(IPersistenceManager persistenceManager)
        {
            this.persistenceManager = persistenceManager;         
        }

        /// <summary>
        /// Returns true once initialisation succeeds and the update pass finishes; errors on single
        /// settings are caught inside the pass and still leave the result true.
        /// </summary>
        public bool ImportXml()
        {
            bool result = false;
            try
            {
                if (this.InitPersistenceManager())
                {
                    Console.WriteLine("UpdateApplicationSettingValueXml is started /n");
                    // Runs only after InitPersistenceManager has returned true, since every query
                    // needs the session.
                    this.UpdateApplicationSettingValueXml();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Also catches the BusinessException thrown by InitPersistenceManager, so no
                // exception leaves this method.
                Console.WriteLine("\n" + ex.Message + "\nInnerException:" + ex.InnerException);
            }
            return result;
        }

        /// <summary>
        /// Updates application setting variable values from non-xml to xml.
        /// </summary>
        private void UpdateApplicationSettingValueXml()
        {
            // Handler namespaces, ordered by name, that have a HANDLERENABLED variable; this list
            // feeds the XML builders for most keys.
            IQuery handlerNameQuery = this.persistenceManager.Session.CreateQuery("select c.NamespaceFqdn from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where c.Name = 'HANDLERENABLED' order by c.NamespaceFqdn");
            handlerNameQuery.SetTimeout(-1);
            // Copied into a List so it can be printed with ForEach and passed on as List<string>.
            List<string> handlerList = handlerNameQuery.List<string>().ToList();
            Console.WriteLine("Getting Handler settings name which are in license: \n");
            handlerList.ForEach(i => Console.Write("{0}\n", i));
            // Only settings with these value types are loaded and rewritten; other settings are
            // left as they are.
            IQuery query = this.persistenceManager.Session.CreateQuery("select a from Dorneno.Kcs.Configuration.Entities.ApplicationSetting a where a.ValueType = 19 or a.ValueType = 21 or a.ValueType = 29 or a.ValueType = 9 or a.ValueType = 8");
            query.SetTimeout(-1);
            var applicationSettings = query.List<ApplicationSetting>();

            if (applicationSettings != null)
            {
                foreach (var applicationSetting in applicationSettings)
                {
                    // Per-setting try, so one failing conversion or save is logged and the loop
                    // moves on to the next setting.
                    try
                    {
                        Console.WriteLine("Old application setting value of :" + applicationSetting.Key + " is: " + applicationSetting.Value + "\n");

                        // Keys that GetXmlByKey does not know come back unchanged, so those
                        // settings are saved with their old value.
                        applicationSetting.Value = this.GetXmlByKey(applicationSetting.Key, applicationSetting.ValueType, handlerList, applicationSetting.Value);
                        Console.WriteLine("Updated application setting value of :" + applicationSetting.Key + " is: " + applicationSetting.Value + "\n");
                        // Each setting is saved on its own right after its value is replaced.
                        this.persistenceManager.Save(applicationSetting);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("\n" + ex.Message + "\nInnerException:" + ex.InnerException);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the xml by key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="handlerList">List of handler.</param>
        /// <param name="existingSettings">Existing settings.</param>
        /// <returns>System.String.</returns>
        private string GetXmlByKey(string key, ConfigurationValueType valueType, List<string> handlerList, string existingSettings)
        {
            // Starts from the stored value, so the default for an unmatched key is no change.
            string result = existingSettings;
            switch (key)
            {
                case "EnableAllSources":
                    result = ConfigurationEnableAllSources.GetXml(handlerList, existingSettings);
                    break;
                case "EnableAlternateSearch":
                    result = ConfigurationEnableAlternateSearch.GetXml(handlerList, existingSettings);
                    break;
                case "IntegrationOwnerSettings":
                    result = ConfigurationIntegrationOwnerSettings.GetXml(handlerList, existingSettings);
                    break;
                case "EmployeeAvailabilitySources":
                    // Availability sources take the namespace-to-value map from
                    // GetAvailablityHandlerListWithState instead of the plain handler list.
                    result = ConfigurationEmployeeAvailabilitySources.GetXml(this.GetAvailablityHandlerListWithState(), existingSettings);
                    break;

                case "EmailIntegrationSettings":
                case "PhoneIntegrationSettings":
                case "ThemeIntegrationSettings":
                case "IssueIntegrationSettings":
                case "EmployeeIntegrationSettings":
                case "DocumentIntegrationSettings":
                case "AuthenticationIntegrationSettings":
                case "ContactHistoryIntegrationSettings":
                case "CaseIntegrationSettings":
                case "TaskIntegrationSettings":
                case "NewsIntegrationSettings":
                case "UserIntegrationSettings":
                case "NoteIntegrationSettings":
                case "FileIntegrationSettings":
                case "LinkIntegrationSettings":
                case "ChatIntegrationSettings":
                case "AvailabilityIntegrationSettings":
                case "OrganizationIntegrationSettings":
                case "FaqIntegrationSettings":
                case "PersonIntegrationSettings":
                case "ReportIntegrationSettings":
                case "BasketIntegrationSettings":
                case "TicketIntegrationSettings":
                case "DomainIntegrationSettings":
                case "SystemIntegrationSettings":
                case "ProductIntegrationSettings":
                case "PrefillIntegrationSettings":
                case "SocialMediaIntegrationSettings":
                    // All integration-setting keys share one builder, which receives the key to
                    // tell them apart.
                    result = ConfigurationActiveIntegrationSettings.GetXml(handlerList, existingSettings, key);
                    break;
            }

            return result;
        }
        
        /// <summary>
        /// Gets the availablity handler list with state.
        /// </summary>
        /// <returns>Dictionary&lt;System.String, System.String&gt;.</returns>
        private Dictionary<string, string> GetAvailablityHandlerListWithState()
        {
            Dictionary<string, string> handlerList = new Dictionary<string, string>();
            // Compares upper-cased name and namespace, so matching ignores case in the stored
            // data.
            IQuery query = this.persistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c where upper(c.Name) = 'HANDLERENABLED' and upper(c.NamespaceFqdn) like :NamespaceFqdn");
            // The trailing % makes this a prefix match on namespaces beginning with
            // DORNENO.KCS.AVAILABILITY.
            query.SetParameter("NamespaceFqdn", "DORNENO.KCS.AVAILABILITY.%");
            query.SetTimeout(-1);
            List<ConfigurationVariable> handlers = query.List<ConfigurationVariable>().ToList();

            if (handlers != null && handlers.Any())
            {
                foreach (var handler in handlers)
                {
                    // Dictionary.Add throws on a repeated namespace; that exception is caught by
                    // the per-setting handler and only this setting is skipped.
                    handlerList.Add(handler.NamespaceFqdn, handler.Value);
                }
            }

            return handlerList;
        }

        private bool InitPersistenceManager()
        {
            bool result = false;
            try
            {
                // A manager given to the constructor is kept; only the parameterless constructor
                // path creates one here.
                if (this.persistenceManager == null)
                {
                    var persistenceFactory = new PersistenceManager();
                    this.persistenceManager = persistenceFactory.NativePersistenceManager();
                }
                // True only when a manager is available after this step.
                result = this.persistenceManager != null;
            }
            catch (Exception ex)
            {
                // A BusinessException is rethrown unchanged; any other exception is wrapped in one
                // with code BE15002.
                BusinessException businessException = ex as BusinessException;
                if (businessException == null)
                {
                    businessException = new BusinessException("BE15002", ex);
                }
                throw businessException;
            }
            return result;
        }

        public void Dispose()
        {
            if (this.persistenceManager != null)
            {
                // Disposes the manager even when it was passed in by the caller, so that caller
                // must not use it afterwards.
                this.persistenceManager.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
