/*
 * Runs periodic health checks and reschedules itself through the Rebus bus. Handle builds a
 * HandlerSettings from the passed dictionary into a field that both check methods read, so it must
 * be assigned before either check runs. When EnabledHealthCheck is true, Handle tests connectivity
 * with a product search and then scans all settings for empty values. Each check fills a
 * HealthCheckResultDto with a localized message taken from a BusinessException code. The next run
 * is deferred as a new HealthCheckRequest whenever a delay is configured.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using ResourceConstant = Dorneno.Kcs.Core.Resources.Resources;

namespace Dorneno.Kcs.SupportClasses.Typo3
{
    [SchemaAttribute(ClassType.Class)]
    public sealed class HealthCheckHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        private string _objectSource;
        /// <summary>
        /// Replaced on every Handle call and shared with both check methods through this field.
        /// </summary>
        private HandlerSettings _handlerSettings;

        public HealthCheckHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }
        
        public async Task Handle(HealthCheckRequest message, IDictionary<string, string> settings)
        {            
            try
            {
                _handlerSettings = new HandlerSettings(settings);
                if (_handlerSettings.EnabledHealthCheck)
                {
                    this.CheckInternetConnection(message.UICulture);
                    this.CheckConfigurationSetting(message.UICulture);
                }
                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            try
            {
                int minutesToDefer;
                // Reads the delay from the application config file, not from the passed settings.
                // A missing or non-numeric value such as abc skips the deferral, so no further
                // check is scheduled; 5 defers the next request by five minutes.
                var deferTimeResult= Int32.TryParse(ConfigurationManager.AppSettings["HealthCheckDeferTimeInMinutes"], out minutesToDefer);
                if (deferTimeResult)
                {
                    // An exception from reading the settings or running the checks is caught
                    // above and does not skip the reschedule.
                    await _bus.DeferLocal(TimeSpan.FromMinutes(minutesToDefer), new HealthCheckRequest());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);    
            }            
        }

        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto result = new HealthCheckResultDto();
            // Created only for its localized MessageText, which the catch block reads; it is not
            // thrown.
            BusinessException businessException = new BusinessException("HC15068");
            try
            {
                businessException.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckInternetConnection;
                result.CheckResult = default(HealthCheckResultType);
                result.ExecutedOn = DateTime.Now;

                using (Typo3Helper helper = new Typo3Helper(_handlerSettings,_objectSource))
                {
                    // Passing requires only that the search completes without an exception, since
                    // the results are not inspected. An absent SEARCHQUERYFORHEALTHCHECK key also
                    // lands in the catch as a failure.
                    helper.SearchProductsByQuery(_handlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"]);                    
                    result.CheckResult = HealthCheckResultType.Passed;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(businessException.MessageText, ex);
                result.ResultDescription = businessException.MessageText + " [Exception:" + ex.Message + "]";
                result.CheckResult = HealthCheckResultType.Failed;
            }
            return result;
        }

        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto result = new HealthCheckResultDto();
            BusinessException businessException = new BusinessException("HC15055");

            try
            {
                // Sets the language on a static member of the resources class, so the change
                // affects localized lookups beyond this check.
                ResourceConstant.CultureLanguageId = uiCulture;
                
                businessException.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckConfigurationSetting;
                result.CheckResult = default(HealthCheckResultType);
                result.ExecutedOn = DateTime.Now;

                string invalidSettings = string.Empty;

                foreach (var setting in _handlerSettings.AppSettings)
                {
                    if (string.IsNullOrEmpty(setting.Value))
                    {
                        // Each key is followed by a semicolon; for example, empty XSLT and BASEURL
                        // values give XSLT;BASEURL;.
                        invalidSettings += setting.Key + ";";
                    }
                }
                if (string.IsNullOrEmpty(invalidSettings))
                {
                    result.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    // When empty values are found, CheckResult keeps its default rather than being
                    // set to Failed; only an exception sets Failed.
                    result.ResultDescription = businessException.MessageText + " [" + Environment.NewLine + invalidSettings + "]";
                }
            }
            catch (Exception ex)
            {
                // Logs the message without the exception object, unlike the connectivity check.
                _logger.Error(businessException.MessageText);
                result.ResultDescription = businessException.MessageText + " [Exception:" + ex.Message + "]";
                result.CheckResult = HealthCheckResultType.Failed;
            }
            return result;
        }
    }
}
