/*
 * Runs a self-rescheduling health check. Each HealthCheckRequest first checks ENABLEHEALTHCHECK;
 * when it parses as true, two checks run. One probes connectivity by running a search with the
 * configured health-check query. The other lists every setting whose value is null or empty. The
 * handler then defers a new HealthCheckRequest to its own queue. Both checks build a
 * HealthCheckResultDto that starts at Warning and moves to Passed or Failed.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Persistence.InMem;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace Dorneno.Kcs.Faqs.Embrace
{
    /// <summary>
    /// This handler verifies that the handler is running properly or not.
    /// </summary>
    [Schema(ClassType.HealthCheck)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        ILog _logger;
        private readonly IBus _bus;
        #region Overloaded Constructor
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }
        #endregion

        #region Rebus Methods

        /// <summary>
        /// Handles the request of health check.
        /// </summary>
        /// <param name="message">Health Check message.</param>
        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                try
                {
                    // TryParse leaves false for any text other than true or false, so the checks
                    // are skipped then.
                    if (HandlerSettings.EnabledHealthCheck)
                    {
                        this.CheckInternetConnection(message.UICulture);
                        this.CheckConfigurationSetting(message.UICulture);
                    }
                }
                catch (Exception ex)
                {
                    // The inner catch makes sure a failing check still reaches the deferral below.
                    _logger.Error(ex);
                }

                // The delay is 180 minutes when HEALTHCHECKDEFERTIMEINMINUTES is missing or not an
                // integer. The new request carries no UICulture from this one.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest(), null);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion

        #region Private Methods

        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto checkResultDto = new HealthCheckResultDto();
            // Created up front so the catch can use its localized MessageText, in the culture set
            // just below.
            BusinessException businessException = new BusinessException("HC15067");

            try
            {
                businessException.UICulture = uiCulture;
                checkResultDto.CheckType = HealthCheckType.CheckInternetConnection;
                checkResultDto.CheckResult = HealthCheckResultType.Warning;
                checkResultDto.ExecutedOn = DateTime.Now;

                EmbraceHelper embraceHelper = new EmbraceHelper(null);
                // Any exception from the search marks the check Failed; a normal return means
                // Passed.
                embraceHelper.SearchFaqsByQuery(HandlerSettings.SearchQueryForHealthCheck);
                checkResultDto.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception ex)
            {
                _logger.Error(businessException.MessageText, ex);
                checkResultDto.ResultDescription = businessException.MessageText + " [Exception:" + ex.Message + "]";
                checkResultDto.CheckResult = HealthCheckResultType.Failed;
            }

            return checkResultDto;

        }

        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto checkResultDto = new HealthCheckResultDto();
            BusinessException businessException = new BusinessException("HC15055");

            try
            {
                businessException.UICulture = uiCulture;
                checkResultDto.CheckType = HealthCheckType.CheckConfigurationSetting;
                checkResultDto.CheckResult = HealthCheckResultType.Warning;
                checkResultDto.ExecutedOn = DateTime.Now;

                // Joins the keys of empty or null values, each followed by a semicolon. For
                // example, {A:"x", B:"", C:null} yields "B;C;".
                string emptyConfigurationSetting = HandlerSettings.AppSettings.Where(keyValue => string.IsNullOrEmpty(keyValue.Value)).Aggregate(string.Empty, (current, keyValue) => current + keyValue.Key + ";");

                if (string.IsNullOrEmpty(emptyConfigurationSetting))
                {
                    checkResultDto.CheckResult = HealthCheckResultType.Passed;

                }
                else
                {
                    // The result stays at Warning, and the description names the empty keys.
                    checkResultDto.ResultDescription = businessException.MessageText + " [" + Environment.NewLine + emptyConfigurationSetting + "]";
                }
            }
            catch (Exception ex)
            {
                _logger.Error(businessException.MessageText, ex);
                checkResultDto.ResultDescription = businessException.MessageText + " [Exception:" + ex.Message + "]";
                checkResultDto.CheckResult = HealthCheckResultType.Failed;
            }
            return checkResultDto;

        }

        #endregion
    }
}
