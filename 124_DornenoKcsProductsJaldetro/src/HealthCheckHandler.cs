/*
 * Runs a repeating self-check of this product handler. When HandlerSettings.EnabledHealthCheck is
 * on, Handle first tests that the Jaldetro service answers by running a real product search
 * through JaldetroHelper. It then scans every HandlerSettings.AppSettings entry for an empty
 * value. Each check builds a HealthCheckResultDto and turns any exception into a Failed result, so
 * one failing check does not stop the other. Neither result is sent on the bus. Whether or not the
 * checks ran, Handle then defers a fresh HealthCheckRequest to its own queue, and that deferred
 * request is what keeps the checks repeating.
 */
using System;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;

namespace Dorneno.Kcs.Products.Jaldetro
{
    /// <summary>
    /// Handler for a health check message
    /// </summary>
    [Schema(ClassType.Handler)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        /// <summary>
        /// Handles a message of type <see cref="HealthCheckRequest"/>
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(HealthCheckRequest message)
        {
            // The outer try protects the DeferLocal call; everything before it is already caught
            // by the inner try.
            try
            {
                try
                {
                    // With the setting off, no check runs, but the next request is still deferred,
                    // so the deferral cycle keeps going.
                    if (HandlerSettings.EnabledHealthCheck)
                    {
                        // check internet connection
                        CheckInternetConnection(message.UICulture);

                        // check configuration setting
                        var configResult = CheckConfigurationSetting(message.UICulture);
                        if (configResult.CheckResult == HealthCheckResultType.Unknown)
                        {
                            _logger.Warn(configResult.ResultDescription);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }

                // A failed check is only logged and the next check is still queued; a failed defer
                // is only logged too, and then no further health check is scheduled until another
                // request arrives.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }


        /// <summary>
        /// perform the check internet connection
        /// </summary>
        /// <param name="uiCulture"></param>
        /// <returns></returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            var result = new HealthCheckResultDto();
            // This exception is never thrown. It only supplies the localized message text for this
            // check's code, which is why its UICulture is set before MessageText is read.
            var busEx = new BusinessException("HC15068");

            try
            {

                busEx.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckServiceConnection;
                result.CheckResult = HealthCheckResultType.Unknown;
                // Unknown is the state while the search runs. It becomes Passed only if the call
                // below returns without throwing.
                result.ExecutedOn = DateTime.Now;

                using (var jaldetroHelper = new JaldetroHelper())
                {
                    // The search result is ignored; reaching the next line is the whole test. Any
                    // exception lands in the catch and marks the check Failed, whether it comes
                    // from Init, from parsing HandlerSettings.ProductGUID or from the service
                    // call. No client is assigned to this helper, so its Dispose has nothing to
                    // dispose.
                    jaldetroHelper.SearchProductsRelatedToQuery(HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"], -1);
                }

                result.CheckResult = HealthCheckResultType.Passed;

            }
            catch (Exception ex)
            {
                _logger.Error(busEx.MessageText, ex);
                result.ResultDescription = $"{busEx.MessageText} [Exception:{ex.Message}]";
                result.CheckResult = HealthCheckResultType.Failed;
            }

            return result;
        }
        /// <summary>
        /// perform the check CheckConfigurationSetting
        /// </summary>
        /// <param name="uiCulture"></param>
        /// <returns></returns>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            var result = new HealthCheckResultDto();
            var busEx = new BusinessException("HC15055");

            try
            {
                Resources.CultureLanguageId = uiCulture;
                busEx.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckConfigurationSetting;
                result.CheckResult = HealthCheckResultType.Unknown;
                result.ExecutedOn = DateTime.Now;

                // checking for blank configuration
                var missingConfigKeys = string.Empty;
                // Every entry with a null or empty value is appended, followed by a semicolon. For
                // example, entries A="x", B="" and C=null give "B;C;", and the description becomes
                // the message text followed by a bracketed newline and B;C;.
                foreach (var key in HandlerSettings.AppSettings)
                {
                    if (string.IsNullOrEmpty(key.Value))
                    {
                        missingConfigKeys += key.Key + ";";
                    }
                }

                // With missing keys the check fails and the description lists them.
                if (string.IsNullOrEmpty(missingConfigKeys))
                {
                    result.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    result.ResultDescription = string.Format("{0} [{1}{2}]", busEx.MessageText, Environment.NewLine, missingConfigKeys);
                    result.CheckResult = HealthCheckResultType.Failed;
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged here; the exception's message goes into
                // ResultDescription alone.
                _logger.Error(busEx.MessageText);
                result.ResultDescription = $"{busEx.MessageText} [Exception:{ex.Message}]";
                result.CheckResult = HealthCheckResultType.Failed;
            }

            return result;
        }

    }
}
