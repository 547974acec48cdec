/*
 * Runs a self-repeating health check. Each HealthCheckRequest can run two checks: an internet
 * check that performs a test search with a configured query, and a configuration check that lists
 * every setting with an empty value. The request then defers a new HealthCheckRequest to the local
 * queue, so the cycle repeats. The checks run only when ENABLEHEALTHCHECK parses as true. The
 * deferral happens either way, after HEALTHCHECKDEFERTIMEINMINUTES, or 180 minutes when that
 * setting is missing or not an integer. Errors inside the checks are logged and recorded as Failed
 * results instead of being thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.SimSearch;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;


namespace Dorneno.Kcs.Products.SimSearch1
{
    /// <summary>
    /// Responsible for handling a HealthCheck request. 
    /// </summary>
    [Schema(ClassType.Health)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="HealthCheckHandler" /> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        /// <summary>
        /// Responsible for handling a HealthCheck request asynchronously.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(HealthCheckRequest message)
        {
            // The outer try covers the deferral. If DeferLocal throws, the error is logged and no
            // new request is scheduled, so the cycle ends until another HealthCheckRequest
            // arrives.
            try
            {
                // The inner try catches failures in the checks, including the BusinessException
                // thrown when ENABLEHEALTHCHECK cannot be read. Without it, such a failure would
                // skip the deferral below.
                try
                {
                    if (HandlerSettings.EnabledHealthCheck)
                    {
                        // Check Internet Connection.
                        CheckInternetConnection(message.UICulture);

                        // Configuration.
                        CheckConfigurationSetting(message.UICulture);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }

                // Fire the event again after the configured defer time.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Checks the internet connection.
        /// </summary>
        /// <param name="uiCulture">Culture of the UI.</param>
        /// <returns></returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto result = new HealthCheckResultDto();
            // This exception is never thrown here; it only supplies the message text used in the
            // log entry and in the result description.
            BusinessException exception = new BusinessException("HC15068");
            try
            {
                exception.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckInternetConnection;
                // The result starts as Unknown and becomes Passed only if the search returns
                // without throwing. Any exception, including a missing SEARCHQUERYFORHEALTHCHECK
                // key, marks it Failed.
                result.CheckResult = HealthCheckResultType.Unknown;
                result.ExecutedOn = DateTime.Now;
                // A new SimSearchHelper is built from the current settings on each check, so the
                // test search uses the configuration loaded at that moment.
                new SimSearchHelper(new SupportClasses.SimSearch.HandlerSettings(HandlerSettings.AppSettings), GetType().Namespace).SearchProductByQuery(HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"]);
                result.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception ex)
            {
                _logger.Error(exception.MessageText, ex);
                result.ResultDescription = exception.MessageText + " [Exception:" + ex.Message + "]";
                result.CheckResult = HealthCheckResultType.Failed;
            }

            return result;
        }

        /// <summary>
        /// Checks the configuration setting.
        /// </summary>
        /// <param name="uiCulture">Culture of the UI.</param>
        /// <returns></returns>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto result = new HealthCheckResultDto();
            BusinessException exception = new BusinessException("HC15055");
            try
            {
                Resources.CultureLanguageId = uiCulture;
                exception.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckConfigurationSetting;
                result.CheckResult = HealthCheckResultType.Unknown;
                result.ExecutedOn = DateTime.Now;

                string missingSettingsList = string.Empty;
                // Each setting with a null or empty value is added as "KEY;". For example, A=""
                // and B="x" give "A;", which makes the result Failed with A listed in the
                // description.
                foreach (KeyValuePair<string, string> item in HandlerSettings.AppSettings)
                {
                    if (string.IsNullOrEmpty(item.Value))
                        missingSettingsList += item.Key + ";";
                }

                if (string.IsNullOrEmpty(missingSettingsList))
                    result.CheckResult = HealthCheckResultType.Passed;
                else
                {
                    result.ResultDescription = exception.MessageText + " [" + Environment.NewLine + missingSettingsList + "]";
                    result.CheckResult = HealthCheckResultType.Failed;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(exception.MessageText);
                result.ResultDescription = exception.MessageText + " [Exception:" + ex.Message + "]";
                result.CheckResult = HealthCheckResultType.Failed;
            }

            return result;
        }
        readonly IBus _bus;
        ILog _logger;
    }
}
