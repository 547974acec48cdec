/*
 * Runs a recurring self-check of the handler on the Rebus bus. Each HealthCheckRequest runs two
 * checks when EnabledHealthCheck is true: a trial FAQ search against the web service and a scan of
 * the configuration for empty values. A new HealthCheckRequest is then deferred to this endpoint
 * after HealthCheckDeferTimeInMinutes, which keeps the cycle going. Each check builds a
 * HealthCheckResultDto marked Passed or Failed. On failure it logs the MessageText of a
 * BusinessException that carries the request's UICulture.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Faqs.Jaldetro
{
    [Schema(ClassType.Handler)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                // Check failures are caught here so they never stop the deferral below; only an
                // error in scheduling reaches the outer catch.
                try
                {
                    if (HandlerSettings.EnabledHealthCheck == true)
                    { 
                        CheckInternetConnection(message.UICulture);
                        CheckConfigurationSetting(message.UICulture);
                    }
                }
                catch (Exception exception)
                {
                    _logger.Error(exception);
                }
                // The deferred request is newly created, so this request's UICulture is not
                // carried into the next cycle.
                await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest());
            }
            catch (Exception exception)
            {
                _logger.Error(exception);                
            }
        }

        /// <summary>
        /// Check the internet connection
        /// </summary>
        /// <param name="uiCulture">User UiCulture</param>
        /// <returns> Health check Result</returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            var result = new HealthCheckResultDto();
            // Created only to supply MessageText for the log and the result description; it is
            // never thrown.
            var businessException = new BusinessException("HC15067");
            try
            {
                businessException.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckInternetConnection;
                result.CheckResult = HealthCheckResultType.Unknown;
                result.ExecutedOn = DateTime.Now;

                using (var jaldetroHelper = new JaldetroHelper())
                {
                    // The setter also clears ServiceSingleton.ServiceClient, and with the field
                    // null the using block's Dispose has no client to dispose.
                    jaldetroHelper.KcsOpusWebServiceSoapClient = null;
                    // The check passes if the search returns without throwing; the results are not
                    // looked at, and -1 is handed to FindEntities as the maximum.
                    jaldetroHelper.SearchFaqsRelatedToQuery(HandlerSettings.SearchQueryForHealthCheck, -1);
                }
                result.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception ex)
            {
                _logger.Error(businessException.MessageText, ex);
                result.ResultDescription = businessException.MessageText + " [Exception:" + ex.Message + "]";
                result.CheckResult = HealthCheckResultType.Failed;
            }
            return result;
        }



        /// <summary>
        /// Method to check configuration settings.
        /// </summary>
        /// <param name="uiCulture">UI culture</param>
        /// <returns>Healthcheck result</returns>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            var result = new HealthCheckResultDto();
            var businessException = new BusinessException("HC15055");

            try
            {               
                businessException.UICulture = uiCulture;
                result.CheckType = HealthCheckType.CheckConfigurationSetting;
                result.CheckResult = HealthCheckResultType.Unknown;
                result.ExecutedOn = DateTime.Now;

                // Collects the key of every setting whose value is null or empty, each followed by
                // a semicolon, in dictionary order. For example, {WEBSERVICEURL:"x", XSLT:"",
                // FAQGUID:null} gives "XSLT;FAQGUID;". A key absent from the dictionary is not
                // reported.
                string missingKeys =
                HandlerSettings.AppSettings.Where(keyValue => string.IsNullOrEmpty(keyValue.Value))
                    .Aggregate(string.Empty, (current, keyValue) => current + keyValue.Key + ";");

                // Missing keys fail the check, and the description lists them.
                if (string.IsNullOrEmpty(missingKeys))
                {
                    result.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    result.ResultDescription = businessException.MessageText + " [" + Environment.NewLine + missingKeys + "]";
                    result.CheckResult = HealthCheckResultType.Failed;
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
    }
}
