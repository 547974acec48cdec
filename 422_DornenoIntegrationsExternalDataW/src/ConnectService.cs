/*
 * Exposes the WCF operations the external client calls and hands each one to a processor chosen by
 * RequestProcessorFactory. The processor type comes from the endpoint address for GetEntity,
 * GetIntroductionText and GetSearchableProperties, and from the entity type argument for Query.
 * One instance lives per WCF session. That instance shares the generated session id, the loaded
 * settings and the language recorded by GetIntroductionText with the later calls of the session.
 * Query uses that language for the warning it adds when more records exist. When a client secret
 * is configured, GetEntity and Query run only after client validation succeeds. Faults reach the
 * caller; other exceptions are logged, and the value held so far is returned.
 */
using VelviVia.EDI.Interface;
using VelviVia.Entities;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Log.Web;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.ExternalData.Wcf
{
    /// <summary>
    /// Wcf Service exposing operations for queryable entities
    /// </summary>
    [ElasticApmWcfParameterInspector]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, AddressFilterMode = AddressFilterMode.Any)]
    public class ConnectService : IEDIClient
    {
        #region Static Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConnectService));
        #endregion Static Fields

        #region Constants

        private const string SOURCE_CONNECT = "Connect";

        #endregion Constants

        #region Private Fields

        private string sessionId;

        private const string DORNENO_NONCE = "X-Dorneno-Nonce";
        private const string DORNENO_HMAC = "X-Dorneno-HMAC";
        #endregion Private Fields

        #region Properties

        /// <summary>
        /// Deciding Session ID if not provided
        /// </summary>
        private string SessionId
        {
            get
            {
                if (string.IsNullOrEmpty(sessionId))
                {
                    // Generated once per instance as a GUID without hyphens ("N" format). Every
                    // call in the same session therefore logs and queries with the same id.
                    sessionId = Guid.NewGuid().ToString("N");
                }

                return sessionId;
            }
        }

        /// <summary>
        /// Configuration in effect
        /// </summary>
        public ConnectSettings Settings
        {
            // Created on first access so Settings is never null. Its values are filled by Load,
            // which several operations call before use.
            get { return settings ?? (settings = new ConnectSettings()); }
            set { settings = value; }
        }

        public object WebOperationContext
        {
            get;
            private set;
        }

        /// <summary>
        /// Language used
        /// </summary>
        private string language;

        /// <summary>
        /// Setting
        /// </summary>
        private ConnectSettings settings;

        #endregion Properties

        #region Public Methods

        public int CountEntities()
        {
            IntializeContext();
            Logger.Debug("CountEntities : Starts");
            // The count is fixed at 1, not computed from any data.
            int result = 1;
            Logger.Debug("CountEntities : Ends");
            return result;
        }

        public int CountRelated(string sParentIdentifier, Filter oFilter)
        {
            return 0;
        }

        public bool EntityInUse(string sItemId)
        {
            return false;
        }

        /// <summary>
        /// Unique Id search request against Data provider service
        /// </summary>
        /// <param name="sItemId">Unique id</param>
        /// <param name="sUserName">user name</param>
        /// <returns>Entity</returns>
        public Entity GetEntity(string sItemId, string sUserName)
        {
            Entity result = null;
            Logger.Debug("GetEntity : Starts");
            try
            {
                // With no client secret configured, validation is skipped. Otherwise a failed
                // ValidateClient leaves the result null and raises no fault.
                if (string.IsNullOrWhiteSpace(Settings.ConnectClientSecret) || DornenoAuthentication.ValidateClient())
                {
                    IntializeContext();

                    var request = new UniqueIdSearch
                    {
                        Id = sItemId,
                        SessionId = this.SessionId,
                        UserName = sUserName
                    };
                    // The processor is chosen from the endpoint address the request arrived on.
                    result = RequestProcessorFactory.Get(this.Settings).ProcessRequest(request);
                    // The entity passed to MappingLogger is null when nothing was found.
                    MappingLogger.Log(result, nameof(GetEntity));
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Catch all in general as exception should not come to surface
                Logger.Error(ex);
            }

            Logger.Debug("GetEntity : Ends");
            return result;
        }

        /// <summary>
        /// Returns introduction text
        /// </summary>
        /// <param name="sLanguage">Provided Language</param>
        /// <returns>Introduction Text</returns>
        public string GetIntroductionText(string sLanguage)
        {
            var description = string.Empty;
            try
            {
                Settings.Load();
                // The language is kept for the rest of the session. SetWarningMessageEntity reads
                // it when Query later adds the more-records note. Before this call it is unset, so
                // that note falls back to the default language.
                language = sLanguage;
                Logger.DebugFormat("Language is: '{0}' ", sLanguage);
                description = RequestProcessorFactory.Get(this.Settings).GetIntroductionText(sLanguage);
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return description;
        }

        public Entity GetRelEntity(string sRelItemId)
        {
            return null;
        }

        /// <summary>
        /// Returns searchable properties
        /// </summary>
        /// <returns>Searchable properties</returns>
        public string GetSearchableProperties()
        {
            var sSearchableProperties = string.Empty;

            try
            {
                // The processor is chosen from the endpoint address and returns the property list
                // configured for its entity type.
                sSearchableProperties = RequestProcessorFactory.Get(this.Settings).GetSearchableProperties();
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Catch all in general as exception should not come to surface
                Logger.Error(ex);
            }
            return sSearchableProperties;
        }

        /// <summary>
        /// Structured search request against Data provider service
        /// </summary>
        /// <param name="sEntityType">Entity Type</param>
        /// <param name="fConditions">List of search conditions</param>
        /// <returns>List of entities</returns>
        public List<Entity> Query(string sEntityType, Filter fConditions, string sProperty, bool bSortDescending, string sUserName)
        {
            SearchResult result = new SearchResult();
            Logger.Debug("Query: Start");
            try
            {
                if (string.IsNullOrWhiteSpace(Settings.ConnectClientSecret) || DornenoAuthentication.ValidateClient())
                {
                    IntializeContext();
                    Settings.Load();

                    // Conditions are logged as name=value pairs joined by "|". For example, two
                    // conditions give "SOFINUMBER=1|IDENTIFIER=2".
                    Logger.InfoFormat("Provided conditions: {0}", string.Join("|", fConditions.FilterConditions.Select(x => string.Format("{0}={1}", x.PropertyName, x.PropertyValue))));

                    var request = new StructuredSearch
                    {
                        Filter = fConditions,
                        SessionId = this.SessionId,
                        UserName = sUserName
                    };

                    // Here the entity type comes from the sEntityType argument, so one endpoint
                    // can serve any type the factory recognizes.
                    result = RequestProcessorFactory.Get(sEntityType, this.Settings).ProcessRequest(request);

                    if (result.HasMoreRecords)
                    {
                        // The warning entity is appended after the real results. For example, 50
                        // found entities with more available come back as 51.
                        result.Entities = SetWarningMessageEntity(result.Entities);
                    }

                    if (result.Entities.Any())
                    {
                        // These names are compared against upper-cased condition names, so the
                        // match ignores the case the client used.
                        var searchCriteria = new List<string>()
                        {
                                    "TREADREGISTRATIONNO",
                                    "CHAMBEROFCOMMERCESUBNUMBER",
                                    "VESTIGINGSNUMMER",
                                    "SOFINUMBER",
                                    "IDENTIFIER"
                        };

                        if (fConditions.FilterConditions.Any(x => searchCriteria.Contains(x.PropertyName.ToUpper())))
                        {
                            // Only the first entity is logged, and only for searches using one of
                            // the properties above.
                            MappingLogger.Log(result.Entities.FirstOrDefault(), nameof(Query));
                        }
                    }
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Catch all in general as exception should not come to surface
                Logger.Error(ex);
            }

            Logger.Debug("Query: End");
            // After a swallowed exception, this returns whatever Entities holds at that point,
            // which is null for a result that was never filled.
            return result.Entities;
        }

        public List<Entity> QueryRelated(string sParentIdentifier, Filter filter)
        {
            return null;
        }

        /// <summary>
        /// Used for authentication with data provider service
        /// </summary>
        /// <returns>Connect credentials</returns>
        public ConnectCredentials ReturnCredentials()
        {
            IntializeContext();
            Settings.Load();
            Logger.Debug("ReturnCredentials : Starts");
            ConnectCredentials connectCredentials = new ConnectCredentials
            {
                SystemIdentifier = Settings.ConnectSystemIdentifier,
                Password = null // not to propagate clear text
            };
            // The credentials carry the configured password only when SetAuthenticationParameter
            // returns false; otherwise Password stays null.
            if (!DornenoAuthentication.SetAuthenticationParameter(this.Settings.ConnectClientSecret, true))
            {
                connectCredentials.Password = Settings.ConnectPassword;
            }
            Logger.Debug("ReturnCredentials : Ends");
            return connectCredentials;
        }

        #endregion

        private void IntializeContext()
        {
            // Puts the session id into the log4net logical thread context, so log lines written
            // during this call carry it.
            LogicalThreadContext.Properties["SessionId"] = AdaptivePropertyProvider.Create("SessionId", SessionId);
        }
        /// <summary>
        /// Sets warning message to connect
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        private List<Entity> SetWarningMessageEntity(List<Entity> entities)
        {
            Logger.Debug("SetWarningMessageEntity:Starts");
            // The note entity carries the more-records warning as a comment. The text is looked up
            // in the session's language, with the default language as fallback.
            Entity entity = new Entity
            {
                DornenoUniqueID = "0000000000000000000000000000",
                Comments = new List<Note>()
            };
            entity.Comments.Add(new Note
            {
                Text = StringsManager.GetString("MORE_RECORDS_WARNING_TEXT", language, Settings.DefaultLanguage)
            });
            entities.Add(entity);
            Logger.Debug("SetWarningMessageEntity:Ends");
            return entities;
        }
    }
}
