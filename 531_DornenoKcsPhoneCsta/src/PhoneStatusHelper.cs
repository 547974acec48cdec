/*
 * Keeps a process-wide list of employee extensions, starts device monitoring on each, and turns
 * later status changes for those extensions into outgoing messages. SetMonitorOnAllExtensions must
 * run first: it fills the static list that UpdatePhoneStatus searches, and until then status
 * updates are dropped. The bus field is static too, so the most recently constructed instance's
 * bus is the one the static send path uses. Which messages go out depends on two HandlerSettings
 * flags, read on every update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Phone.Csta
{
    public class PhoneStatusHelper
    {
        private static IBus _bus;
        private ILog _logger = null;
        
        /// <summary>
        /// Shared by all instances and the static methods; each SetMonitorOnAllExtensions call
        /// replaces it.
        /// </summary>
        private static List<ExtensionDto> _employeeExtensionList = null;

        public static IBus Bus { get { return _bus; } }


        public PhoneStatusHelper(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PhoneStatusHelper));
        }

        public void SetMonitorOnAllExtensions()
        {
            _logger.Debug(">>SetMonitorOnAllExtensions");
            _employeeExtensionList = PhoneHelper.GetAllEmployeeExtensions(HandlerSettings.MonitoringAgentList);
            // Skipped entirely when no extensions were found or the dialer is not set up yet.
            if (_employeeExtensionList != null && _employeeExtensionList.Any() && CallManager.Dialer != null)
            {
                foreach (ExtensionDto employeeExtension in _employeeExtensionList)
                {
                    // A failure on one device is logged with its id and does not stop monitoring
                    // of the remaining extensions.
                    try
                    {
                        CallManager.Dialer.StartMonitorOnDevice(employeeExtension.Id);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("Exception while setting monitor on: " +employeeExtension.Id);
                        _logger.Error(ex);
                    }
                }
            }
            _logger.Debug("<<SetMonitorOnAllExtensions");
        }

        /// <summary>
        /// Unknown phone ids, e.g. an extension outside the monitoring list, are ignored. For a
        /// known one, the availability message and the status message are each sent only when their
        /// own flag is on, so both, one or neither may go out.
        /// </summary>
        public static void UpdatePhoneStatus(string phoneId, FreeBusyStatus freeBusyStatus)
        {
            if (_employeeExtensionList != null && _employeeExtensionList.Any())
            {
                var extensionDto = _employeeExtensionList.FirstOrDefault(ext => ext.Id == phoneId);
                if (extensionDto != null)
                {
                    //Send updates only if phone status is active
                    if (HandlerSettings.IsAvailabilityComponentEnabled)
                    {
                        SendPhoneAvailability(extensionDto, freeBusyStatus);
                    }

                    if (HandlerSettings.EnablePhoneStatusMonitoring)
                    {
                        PhoneHelper.SendPhoneStatus(extensionDto, freeBusyStatus);
                    }
                    
                }
            }      
        }

        /// <summary>
        /// Send notification to Availability Component
        /// </summary>
        /// <param name="extensionDto"></param>
        /// <param name="freeBusyStatus"></param>
        /// <returns></returns>
        private static async Task SendPhoneAvailability(ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            if (extensionDto != null)
            {
                var cacheAvailabilityRequest = new CacheAvailabilityRequest
                {
                    EmailAddress = extensionDto.LoginName,
                    AvailabilityStatus = freeBusyStatus
                };

                // Sent to the fixed AVAILABILITY_CSTA queue rather than to a reply address, using
                // the static bus.
                await AldevikBus.Send(Bus, ComponentQueueName.AVAILABILITY_CSTA, cacheAvailabilityRequest);
            }
        }
    }
}
