/*
 * Runs a recurring self-check for the SimSite handler, driven by HealthCheckRequest messages. When
 * HandlerSettings.EnabledHealthCheck is set, Handle runs two checks. The first performs one
 * product search to test connectivity, and the second looks for empty values in
 * HandlerSettings.AppSettings. Handle then defers a new HealthCheckRequest to this endpoint, so
 * each handled message schedules the next one. Each check builds a HealthCheckResultDto that
 * starts as Failed and ends as Passed, stays Failed, or becomes Aborted on an exception.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using log4net;

using Rebus.Bus;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Products.SimSite
{
    /// <summary>
    /// HealthCheckHandler Class to process a HealthCheckRequest Message
    /// </summary>
    [Schema(ClassType.Contractual)]
    public sealed class HealthCheckHandler : Rebus.Handlers.IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Constructor for HealthCheckHandler class
        /// </summary>
        /// <param name="bus"></param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        /// <summary>
        /// Handle method of the IHandleMessages interface
        /// Runs the health checks when enabled and defers the next HealthCheckRequest
        /// </summary>
        /// <param name="message">Message</param>
        /// <returns></returns>
        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                // The defer below runs whether or not the checks are enabled, so the cycle
                // continues while checks are switched off.
                if (HandlerSettings.EnabledHealthCheck)
                {
                    this.CheckInternetConnection(message.UICulture);
                    this.CheckConfigurationSetting(message.UICulture);
                }
                // Sends a new message with null headers. An exception before or during this call
                // is only logged, so no further request is deferred and the cycle stops until
                // another HealthCheckRequest arrives.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new Core.Messages.HealthCheckRequest(), null);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Method to perform internet connetion check.
        /// </summary>
        /// <param name="uiCulture">The ui culture of the current user</param>
        /// <returns>The result of the health check.</returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto hcResult = new Core.Dtos.HealthCheckResultDto();
            // Created before the try so that its MessageText is available in the catch.
            BusinessException bEx = new BusinessException("HC15068");

            try
            {
                bEx.UICulture = uiCulture;
                hcResult.CheckType = HealthCheckType.CheckInternetConnection;
                // Starts as Failed and becomes Passed only if the search returns without throwing.
                hcResult.CheckResult = HealthCheckResultType.Failed;
                hcResult.ExecutedOn = DateTime.Now;
                SimSiteHelper simSiteHelper = new SimSiteHelper(null);
                // The search result is discarded; only whether the call throws matters.
                simSiteHelper.SearchProductByQuery(HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"]);

                hcResult.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception ex)
            {
                _logger.Error(bEx.MessageText, ex);

                hcResult.ResultDescription = bEx.MessageText + " [Exception:" + ex.Message + "]";
                // An exception with message "timeout" gives the description "<message text>
                // [Exception:timeout]" and the Aborted result.
                hcResult.CheckResult = HealthCheckResultType.Aborted;
            }
            return hcResult;
        }

        /// <summary>
        /// method to perform configuration setting check.
        /// </summary>
        /// <param name="uiCulture">The ui culture of the current user</param>
        /// <returns>The result of the health check.</returns>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto hcResult = new Core.Dtos.HealthCheckResultDto();
            BusinessException bEx = new BusinessException("HC15055");
            try
            {
                Resources.CultureLanguageId = uiCulture;
                bEx.UICulture = uiCulture;

                hcResult.CheckType = HealthCheckType.CheckConfigurationSetting;
                hcResult.CheckResult = HealthCheckResultType.Failed;
                hcResult.ExecutedOn = DateTime.Now;
                string nonExistingSettings = string.Empty;
                // Collects every key whose value is null or empty as "key;", so keys A and B with
                // empty values give "A;B;".
                foreach (KeyValuePair<string, string> pair in HandlerSettings.AppSettings)
                {
                    if (string.IsNullOrEmpty(pair.Value))
                    {
                        nonExistingSettings += pair.Key + ";";
                    }
                }
                if (string.IsNullOrEmpty(nonExistingSettings))
                {
                    hcResult.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    // Missing settings leave the result Failed rather than Aborted, and the key
                    // list follows a line break inside the brackets.
                    hcResult.ResultDescription = bEx.MessageText + " [" + Environment.NewLine + nonExistingSettings + "]";
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged here, not the exception itself.
                _logger.Error(bEx.MessageText);
                hcResult.ResultDescription = bEx.MessageText + " [Exception:" + ex.Message + "]";
                hcResult.CheckResult = HealthCheckResultType.Aborted;
            }
            return hcResult;
        }
    }
}
