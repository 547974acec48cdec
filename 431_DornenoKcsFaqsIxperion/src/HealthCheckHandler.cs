/*
 * Runs a recurring health check loop over the message bus. Each HealthCheckRequest triggers two
 * checks when they are enabled in settings: a live search against the FAQ service and a scan for
 * configuration keys with empty values. After the checks, the handler defers a new request to the
 * local queue for the configured number of minutes. Each check records its outcome in a result
 * object and writes failures to the log. One initial request starts the loop, and from then on
 * each run schedules the next.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Faqs.Ixperion
{
    /// <summary>
    /// Performs the periodic health checks of the FAQ search handler
    /// </summary>
    [Schema(ClassType.Handler)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        /// <summary>
        /// Holds the communication interface object
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Holds the logger object
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Start
        /// </summary>
        /// <param name="bus"></param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        /// <summary>
        /// Each request schedules the next one, which keeps the timer going. An exception in the
        /// checks is logged and the next request is still scheduled.
        /// </summary>
        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                try
                {
                    // Checked on every run, so a false value skips both checks while the defer
                    // below still keeps the loop alive.
                    if (HandlerSettings.EnabledHealthCheck)
                    {
                        CheckInternetConnection(message.UICulture);
                        CheckConfigurationSetting(message.UICulture);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
                // The new request is built with its default constructor, so this code does not set
                // this message's UICulture on it. If DeferLocal throws, the outer catch logs it
                // and this run schedules no further request.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest(), null);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// This health check runs the configured search query against the FAQ search service.
        /// </summary>
        /// <returns></returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto resultDto = new HealthCheckResultDto();
            BusinessException exceptionWrapper = new BusinessException("HC15067");
            try
            {
                exceptionWrapper.UICulture = uiCulture;
                resultDto.CheckType = HealthCheckType.CheckInternetConnection;
                // The result starts as Failed, so any throw before the search completes leaves it
                // failed.
                resultDto.CheckResult = HealthCheckResultType.Failed;
                resultDto.ExecutedOn = DateTime.Now;
                IxperionHelper helper = new IxperionHelper();
                // A maxResults of -1 removes the page cap, so every result page is fetched, and
                // the total is discarded. The check passes if the search finishes without
                // throwing, even with zero results.
                helper.SearchFaqsRelatedToQuery(HandlerSettings.SearchQueryForHealthCheck, -1, out _);
                resultDto.CheckResult = HealthCheckResultType.Passed;
            }

            catch (Exception ex)
            {
                _logger.Error(exceptionWrapper.MessageText, ex);
                resultDto.ResultDescription = exceptionWrapper.MessageText + " [Exception:" + ex.Message + "]";
                resultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return resultDto;
        }

        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto resultDto = new HealthCheckResultDto();
            BusinessException exceptionWrapper = new BusinessException("HC15055");
            try
            {
                exceptionWrapper.UICulture = uiCulture;
                resultDto.CheckType = HealthCheckType.CheckConfigurationSetting;
                resultDto.CheckResult = HealthCheckResultType.Failed;
                resultDto.ExecutedOn = DateTime.Now;
                // Joins the keys whose value is null or empty, each followed by a semicolon: keys
                // A="", B="x" and C=null give "A;C;".
                string emptyTypes =
                    HandlerSettings.AppSettings.Where(keyValue => string.IsNullOrEmpty(keyValue.Value))
                    .Aggregate(string.Empty, (current, keyValue) => current + (keyValue.Key + ";"));
                if (string.IsNullOrEmpty(emptyTypes))
                {
                    resultDto.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    // The description is the HC15055 message text, then a newline and the list of
                    // empty keys; the check stays Failed.
                    resultDto.ResultDescription = exceptionWrapper.MessageText + " [" + Environment.NewLine + emptyTypes + "]";
                    _logger.Error(resultDto.ResultDescription);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(exceptionWrapper.MessageText, ex);
                resultDto.ResultDescription = exceptionWrapper.MessageText + " [Exception:" + ex.Message + "]";
                resultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return resultDto;
        }
    }
}
