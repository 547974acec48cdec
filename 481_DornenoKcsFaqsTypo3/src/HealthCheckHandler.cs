/*
 * Runs health checks for this handler when a HealthCheckRequest arrives. If the ENABLEHEALTHCHECK
 * setting is true, it runs a test FAQ search and then a check that no configuration value is
 * empty. After that it defers a fresh request to its own queue. Each check builds a
 * HealthCheckResultDto that starts as Unknown and ends as Passed or Failed, with failures
 * described by a BusinessException's message text and logged. The delay comes from
 * HandlerSettings.HealthCheckDeferTimeInMinutes, so the cycle repeats every 180 minutes when that
 * setting is missing or invalid.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Typo3
{
    /// <summary>
    /// This class will handle the HealthCheckRequest message and run the health checks of this handler.
    /// </summary>
    [Schema(ClassType.Service)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        #region CTOR & Init
        /// <summary>
        /// Initializes a new instance of the HealthCheckHandler class.
        /// </summary>
        /// <param name="bus">Reference of the Bus service.</param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }
        #endregion

        /// <summary>
        /// Handles the HealthCheckRequest message.
        /// </summary>
        /// <param name="message">HealthCheckRequest instance.</param>
        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                // When the switch is off or unparsable, the checks are skipped but the next
                // request is still deferred, so the cycle keeps running while checks are disabled.
                if (HandlerSettings.EnabledHealthCheck)
                {
                    CheckInternetConnection(message.UICulture);
                    CheckConfigurationSetting(message.UICulture);
                }
                // Each handled request schedules the next one, which keeps the check running
                // periodically; if anything above throws, the exception is passed on so the bus
                // delivers the request again.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest());
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                throw;
            }
        }

        #region CheckConfigurationSetting
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto healthCheckResultDto = new HealthCheckResultDto();
            // Created before the try so its message text is available to the catch; the culture is
            // set on it before MessageText is read.
            BusinessException exception = new BusinessException("HC15067");
            try
            {
                exception.UICulture = uiCulture;
                healthCheckResultDto.CheckType = HealthCheckType.CheckServiceConnection;
                // Unknown is only the starting value: the try ends by setting Passed and the catch
                // sets Failed, so every returned result is one of those two.
                healthCheckResultDto.CheckResult = HealthCheckResultType.Unknown;
                healthCheckResultDto.ExecutedOn = DateTime.Now;
                using (Typo3Helper typo3Helper = new Typo3Helper(null))
                {
                    int totalNoOfFaqsFound = 0;
                    // The check passes when a search with the configured health-check query
                    // returns without throwing; the number of FAQs found is not inspected, so zero
                    // results still pass.
                    typo3Helper.SearchFaqsRelatedToQuery(HandlerSettings.SearchQueryForHealthCheck, -1, out totalNoOfFaqsFound);
                }
                healthCheckResultDto.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception e)
            {
                _logger.Error(exception.MessageText, e);
                healthCheckResultDto.ResultDescription = exception.MessageText + " [Exception:" + e.Message + "]";
                healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return healthCheckResultDto;
        }
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto healthCheckResultDto = new HealthCheckResultDto();
            BusinessException exception = new BusinessException("HC15055");
            try
            {
                exception.UICulture = uiCulture;
                healthCheckResultDto.CheckType = HealthCheckType.CheckConfigurationSetting;
                healthCheckResultDto.CheckResult = HealthCheckResultType.Unknown;
                healthCheckResultDto.ExecutedOn = DateTime.Now;

                // Joins the key of every setting whose value is null or empty into one string,
                // each key followed by a semicolon. For example, settings XSLT = "" and XMLURL =
                // "x" give "XSLT;".
                var result = HandlerSettings.AppSettings.Where((keyValue) =>
                {
                    return string.IsNullOrEmpty(keyValue.Value);
                }).Aggregate(string.Empty, (current, keyValue) => current + keyValue.Key + ";");
                // With no empty values the check succeeds; otherwise the check fails and the
                // description lists the keys.
                if (string.IsNullOrEmpty(result))
                {
                    healthCheckResultDto.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    healthCheckResultDto.ResultDescription = exception.MessageText + " [" + Environment.NewLine + result + "]";
                    healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
                }
            }
            catch (Exception e)
            {
                // Also reached when the settings dictionary itself is null, since Where then
                // throws.
                _logger.Error(exception.MessageText, e);
                healthCheckResultDto.ResultDescription = exception.MessageText + " [Exception:" + e.Message + "]";
                healthCheckResultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return healthCheckResultDto;
        }
        #endregion
    }
}
