using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Products.SduVind
{
    /// <summary>
    /// Handle health check requests related to XmlProducts
    /// </summary>
    [Schema(ClassType.surface)]
    public sealed class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        
        /// <summary>
        /// Create a new instance of this message handler
        /// </summary>
        /// <param name="bus">The KCS bus</param>
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        /// <summary>
        /// Handle a request to start a XmlSduVind repeated health check cycle
        /// </summary>
        /// <param name="message">The request message, containing configuration settings</param>
        public async Task Handle(HealthCheckRequest message)
        {
                    //To test that the configured service is configured and reachable at XML website
                    try
                    {
                        // When checks are disabled, the next cycle is still scheduled below, so
                        // turning the setting on later takes effect without a restart.
                        try
                        {
                            if (HandlerSettings.EnabledHealthCheck)
                            {
                                //Check if internet Connection is availible
                                this.CheckInternetConnection(message.UICulture);
                                
                                //To Check for wrong or empty Handlers settings
                                this.CheckConfigurationSetting(message.UICulture);
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                     
                        // Each request schedules the next one, which keeps the cycle going; a
                        // failure in the checks above is only logged, but a failure in this line
                        // ends the chain because the exception is only logged.
                        await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HealthCheckDeferTimeInMinutes), new HealthCheckRequest());
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
        }

        #region InternetConnectionTestMethod
        /// <summary>
        /// To check if internet connection is available
        /// </summary>
        /// <param name="uiCulture"></param>
        /// <returns></returns>
        private HealthCheckResultDto CheckInternetConnection(string uiCulture)
        {
            HealthCheckResultDto healthCheck = new HealthCheckResultDto();
            // The exception object is used only as a source of localized message text and is never
            // thrown.
            BusinessException exception = new BusinessException("HC15068");
            try
            {
                //Setting the UI culture into UI Exception
                exception.UICulture = uiCulture;

                healthCheck.CheckType = HealthCheckType.CheckInternetConnection;
                // Starts as NotOk and becomes Ok only after the search returns without throwing.
                healthCheck.CheckResult = HealthCheckResultType.Failed;
                healthCheck.ExecutedOn = DateTime.Now;
                
                //Using SearchQueryforHealthCheck to to test the website connection availability
                SduVindHelper helper = new SduVindHelper();
                // Any successful search counts as connected; the results are not inspected.
                helper.SearchProduct(HandlerSettings.AppSettings["SEARCHQUERYFORHEALTHCHECK"]);
                healthCheck.CheckResult = HealthCheckResultType.Passed;
            }
            catch (Exception ex)
            {
                this._logger.Error(exception.MessageText, ex);
                healthCheck.ResultDescription = exception.MessageText + " [Exception:" + ex.Message + "]";
                healthCheck.CheckResult = HealthCheckResultType.Aborted;
            }
            return healthCheck;
        }
        #endregion

        #region Configuration Setting

        /// <summary>
        /// To check if Setting configuration settings are correct based on the Configuration Setting List for every environment.
        /// </summary>
        /// <param name="uiCulture"></param>
        /// <returns></returns>
        private HealthCheckResultDto CheckConfigurationSetting(string uiCulture)
        {
            HealthCheckResultDto healthCheck = new HealthCheckResultDto();
            var exception = new BusinessException("HC15055");
            try
            {
                // Sets the resource culture for everything that reads it, not just this check.
                Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = uiCulture;
                exception.UICulture = uiCulture;

                healthCheck.CheckType = HealthCheckType.CheckConfigurationSetting;
                healthCheck.CheckResult = HealthCheckResultType.Failed;
                healthCheck.ExecutedOn = DateTime.Now;

                //Check any empty settings in the list
                string InvalidSettings = string.Empty;
                foreach (var setting in HandlerSettings.AppSettings)
                {
                    //If invalid setting found return error
                    if (string.IsNullOrEmpty(setting.Value))
                    {

                        // Empty setting names are joined with ';'. For example, empty
                        // SOURCELOCATION and RELATIVEURL give "SOURCELOCATION;RELATIVEURL;".
                        InvalidSettings += setting.Key + ";";
                    }
                }
                if (string.IsNullOrEmpty(InvalidSettings))
                {
                    healthCheck.CheckResult = HealthCheckResultType.Passed;
                }
                else
                {
                    healthCheck.ResultDescription = exception.MessageText + " [" + Environment.NewLine + InvalidSettings + "]";
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(exception.MessageText);
                healthCheck.ResultDescription = exception.MessageText + " [Exception:" + ex.Message + "]";
                healthCheck.CheckResult = HealthCheckResultType.Aborted;
            }
            return healthCheck;
        }
        #endregion
    }
}
