/*
 * Handles periodic health-check messages from the Rebus bus. When checks are enabled in settings,
 * it runs two checks and logs any failures. The connectivity check performs a real product search.
 * The configuration check lists settings whose values are empty. In every case it then defers a
 * new HealthCheckRequest to its own queue after the configured number of minutes, which keeps the
 * checks repeating. Exceptions are logged and never rethrown from Handle.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Rebus.Bus;
using Rebus.Handlers;
using log4net;

using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;

using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.AllHandlers;
namespace Dorneno.Kcs.Products.GXPublic
{
    [Schema(ClassType.Handler)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        #region Properties
        /// <summary>
        /// Used only to schedule the next request with DeferLocal.
        /// </summary>
        private readonly IBus _bus;        
        ILog _logger;        
        #endregion

        #region Constructor
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;            
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }
        #endregion

        #region Public Methods
        /// <summary>
        ///     Triggeres internal health checks on:
        ///     - Internet
        ///     - Configuration
        ///     The healthcheck is defer deferred for a specific amount of time stored in the configuration.
        /// </summary>
        public async Task Handle(HealthCheckRequest message)
        {
            // The outer try also covers the deferral, so a bus error is logged instead of failing
            // the message.
            try
            {
                try
                {
                    if (HandlerSettings.EnabledHealthCheck)
                    {
                        // Failures of the connectivity check are logged inside
                        // CheckInternetConnection.
                        CheckInternetConnection(message.UICulture);                    
                        HealthCheckResultDto configurationResult = CheckConfigurationSetting(message.UICulture);
                        if (configurationResult.CheckResult == HealthCheckResultType.Unknown)
                        {
                            _logger.Warn(configurationResult.ResultDescription);
                        }
                    }
                }
                catch (Exception exception)
                {
                    _logger.Error(exception);
                }
                // The next request is deferred even when checks are disabled or the enabled
                // setting cannot be read, so the cycle keeps running.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest(), null);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Passes only if a full search with the SEARCHQUERYFORHEALTHCHECK setting completes
        /// without an exception; a search with no results still passes. A missing setting, a
        /// download error or invalid XML gives Failed, with the HC15068 message text and the
        /// exception message. ExecutedOn is set before the search, so it records the start time.
        /// </summary>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto healthCheckResultDto = new HealthCheckResultDto();
            BusinessException businessException = new BusinessException("HC15068");
            try
            {
                businessException.UICulture = uiCulture;
                // Set type
                healthCheckResultDto.CheckType = HealthCheckType.CheckInternetConnection;

                // Set healthCheckResultDto result
                healthCheckResultDto.CheckResult = HealthCheckResultType.Unknown;
                healthCheckResultDto.ExecutedOn = DateTime.Now;

                // A null client makes the helper create its own KcsWebClient on the first
                // download.
                GxPublicHelper gxPublicHelper = new GxPublicHelper(null);
                gxPublicHelper.FullTextSearchProducts(HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"]);

                healthCheckResultDto.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception exception)
            {
                _logger.Error(businessException.MessageText, exception);
                healthCheckResultDto.ResultDescription = businessException.MessageText + " [Exception:" + exception.Message + "]";
                healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return healthCheckResultDto;
        }
        /// <summary>
        /// Fails when any setting present in the dictionary has a null or empty value, and lists
        /// those keys separated by semicolons, for example BASEURL;XSLT;. Keys absent from the
        /// dictionary are not detected by this loop. Resources.CultureLanguageId is set to the
        /// request culture before the HC15055 message text is read.
        /// </summary>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto healthCheckResultDto = new HealthCheckResultDto();
            BusinessException businessException = new BusinessException("HC15055");
            try
            {
                Resources.CultureLanguageId = uiCulture;
                businessException.UICulture = uiCulture;
                // Set type
                healthCheckResultDto.CheckType = HealthCheckType.CheckConfigurationSetting;

                // Set healthCheckResultDto result
                healthCheckResultDto.CheckResult = HealthCheckResultType.Unknown;
                healthCheckResultDto.ExecutedOn = DateTime.Now;

                string missingSettings = string.Empty;

                foreach (KeyValuePair<string, string> appSetting in HandlerSettings.AppSettings)
                {
                    if (string.IsNullOrEmpty(appSetting.Value))
                    {
                        missingSettings = missingSettings + appSetting.Key + ";";
                    }
                }

                // Matched result by looking for missing resturn sources
                if (string.IsNullOrEmpty(missingSettings))
                {
                    // Set healthCheckResultDto result
                    healthCheckResultDto.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    healthCheckResultDto.ResultDescription = businessException.MessageText + " [" + Environment.NewLine + missingSettings + "]";
                    healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
                }
            }
            catch (Exception exception)
            {
                // Only the HC15055 text is logged here; the exception message goes into
                // ResultDescription.
                _logger.Error(businessException.MessageText);
                healthCheckResultDto.ResultDescription = businessException.MessageText + " [Exception:" + exception.Message + "]";
                healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return healthCheckResultDto;
        }


        #endregion
    }
}
