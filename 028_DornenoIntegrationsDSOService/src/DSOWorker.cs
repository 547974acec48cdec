/*
 * Runs the service's polling loop as a hosted background task. On each pass it makes sure the
 * configuration settings and the case type and address book options have been initialized and
 * validated. It then checks endpoint health, and only if that passes does it pull requests and
 * hand any non-empty batch to the request processor. Initialization is retried on every pass until
 * it succeeds and is not repeated afterwards. Every pass, whatever its outcome, ends with a delay
 * taken from the configuration settings.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using System;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.RequestPuller;
using Dorneno.Integrations.DSO.RequestProcessor;
using Dorneno.Integrations.DSO.Configurations;
using Dorneno.Integrations.DSO.Messages;
using System.Linq;

namespace Dorneno.Integrations.DSO.Service
{
    public class DSOWorker : BackgroundService
    {
        private readonly ILog<DSOWorker> _logger;
        private IRequestPuller _reqPuller;
        private IRequestProcessor _reqProcessor;
        private IDSOConfigurationSettings _configurationSettings;
        private IEndpointHealthCheck _endpointHealthCheck;
        private IOptionsMonitor<CaseTypeConfiguration> _caseTypeConfiguration;
        private IOptionsMonitor<AddressBookConfiguration> _addressBookConfiguration;

        public DSOWorker(ILog<DSOWorker> logger, IRequestPuller reqPuller, IRequestProcessor reqProcessor, IDSOConfigurationSettings configurationSettings, 
            IEndpointHealthCheck endpointHealthCheck, IOptionsMonitor<CaseTypeConfiguration> caseTypeConfiguration, IOptionsMonitor<AddressBookConfiguration> addressBookConfiguration)
        {
            _logger = logger;
            _reqPuller = reqPuller;
            _reqProcessor = reqProcessor;
            _endpointHealthCheck = endpointHealthCheck;
            _configurationSettings = configurationSettings;
            _caseTypeConfiguration = caseTypeConfiguration;
            _addressBookConfiguration = addressBookConfiguration;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _logger.Info($"Worker running at: {DateTimeOffset.Now}");
            // Kept across passes so that a successful initialization runs only once; a failed one
            // is retried on the next pass after the delay.
            bool isInitialized = false;
            while (!stoppingToken.IsCancellationRequested)
            {
                if (!isInitialized)
                {
                    isInitialized = await InitializeSettings();
                }

                if(isInitialized)
                {
                    // Health is checked on every pass, so a failing endpoint skips only that pass
                    // and processing resumes once it reports healthy again.
                    if(await _endpointHealthCheck.CheckEndpointsHealth(stoppingToken))
                    {
                        await Process(stoppingToken);
                    }
                    else
                    {
                        _logger.Error("Configured endpoints health check failed. Skipping the processing!!!");
                    }
                }
                
                // Runs even when initialization or the health check failed, so retries are paced
                // by DelayTime. Because it takes the stopping token, cancellation cuts the wait
                // short with an OperationCanceledException instead of waiting out the full delay.
                await Task.Delay(_configurationSettings.DelayTime, stoppingToken);
            }
        }

        /// <summary>
        /// Returns false at the first failing step, in the order settings initialization, case type
        /// options, then address book options, so later checks are skipped when an earlier one
        /// fails. The options are read through CurrentValue at call time; once this has returned
        /// true, this worker does not validate them again.
        /// </summary>
        private async Task<bool> InitializeSettings()
        {
            if (!await _configurationSettings.Initialize())
            {
                _logger.Critical("Configuration settings initialization failed. Skipping the processing!!!");
                return false;
            }

            if(!_caseTypeConfiguration.CurrentValue.Validate())
            {
                _logger.Error("Skipped request processing... No CaseType code is configured for any of the request type. Please configure it in 'DSOConfigurations.json' file.");
                return false;
            }

            if (!_addressBookConfiguration.CurrentValue.Validate())
            {
                _logger.Error("Skipped request processing... No Address book key is configured. Please configure it in 'DSOConfigurations.json' file.");
                return false;
            }

            return true;
        }

        private async Task Process(CancellationToken stoppingToken)
        {
            // Cancellation can arrive while the health check is running, after the loop condition
            // was tested, so it is checked again before pulling.
            if (stoppingToken.IsCancellationRequested)
            {
                return;
            }            

            var dsoRequests = await _reqPuller.DoWork(stoppingToken);

            // A null or empty pull result means there is nothing to do, so the processor is not
            // called.
            if (dsoRequests != null && dsoRequests.Any())
            {
                await _reqProcessor.DoWork(dsoRequests, stoppingToken);
            }
        }
    }
}
