/*
 * Keeps phone status monitoring for employee extensions in step with the dialer and pushes
 * free/busy changes out. At startup an instance first stops any monitors listed in the persisted
 * file, then asks the dialer to monitor each employee extension. The static UpdatePhoneStatus
 * sends each status change to the availability queue, to the phone status sender, or to both,
 * depending on two settings. The bus sits in a static field that only the constructor sets, so the
 * availability send works only after some instance has been created.
 */
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    public class PhoneStatusHelper
    {
        /// <summary>
        /// Maps a string key to Avaya extension data. It is static, so all instances share it, and
        /// the setter replaces the whole dictionary.
        /// </summary>
        private static Dictionary<string, CallManager.AvayaExtensionDto> _monitoredPhoneStatusExtensions = new Dictionary<string, CallManager.AvayaExtensionDto>();

        /// <summary>
        /// Static and overwritten by every constructor call; SendPhoneAvailability reads it through
        /// Bus.
        /// </summary>
        private static IBus _bus;
        public static IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        /// <summary>
        /// Refilled on every SetMonitorOnAllExtensions call. Being static, the last fetched list is
        /// shared.
        /// </summary>
        static List<Dorneno.Kcs.Phone.Dtos.ExtensionDto> _employeeExtensionList;

        public PhoneStatusHelper(IBus bus)
        {
            _bus = bus;

            //Get a reference to an Log4net logger
            _logger = log4net.LogManager.GetLogger(typeof(PhoneStatusHelper));
        }

        public static Dictionary<string, CallManager.AvayaExtensionDto> MonitoredPhoneStatusExtensions
        {
            get { return _monitoredPhoneStatusExtensions; }
            set { _monitoredPhoneStatusExtensions = value; }
        }
        public void SetMonitorOnAllExtensions()
        {
            _logger.Debug(">>SetMonitorOnAllExtensions");
            _employeeExtensionList = Dorneno.Kcs.Phone.Global.PhoneHelper.GetAllEmployeeExtensions(HandlerSettings.MonitoringAgentList);

            // Nothing happens when the list is null or empty or the dialer does not exist yet.
            // Each extension gets its own try, so a failing InitializePhone is logged and the loop
            // goes on with the next one.
            if (_employeeExtensionList != null && _employeeExtensionList.Any() && CallManager.Dialer != null)
            {
                foreach (Dorneno.Kcs.Phone.Dtos.ExtensionDto extensionDto in _employeeExtensionList)
                {
                    CallManager.AvayaExtensionDto avayaExtensionDto = new CallManager.AvayaExtensionDto()
                    {
                        Id = extensionDto.Id,
                        IsPhoneStatusMonitoring = true
                    };
                    try
                    {
                        CallManager.Dialer.InitializePhone(avayaExtensionDto);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("Exception while setting monitor on: " + extensionDto.Id);
                        _logger.Error(ex);
                    }
                }
            }

            _logger.Debug("<<SetMonitorOnAllExtensions");
        }

        public static void UpdatePhoneStatus(Dorneno.Kcs.Phone.Dtos.ExtensionDto extensionDto, FreeBusyStatus freeBusyStatus)
        {
            // Send the availability statuses when it is enabled
            if (HandlerSettings.IsAvailabilityComponentEnabled)
            {
                // Not awaited: the caller returns at once. A failed send is only logged, by a
                // continuation that runs only when the task faults. The phone status branch below
                // runs either way.
                SendPhoneAvailability(extensionDto, freeBusyStatus).ContinueWith(
                    t => log4net.LogManager.GetLogger(typeof(PhoneStatusHelper)).Error("Exception while sending phone availability", t.Exception),
                    TaskContinuationOptions.OnlyOnFaulted);
            }
            // monitor the phone status of all extensions
            if (HandlerSettings.EnablePhoneStatusMonitoring)
            {
                Dorneno.Kcs.Phone.Global.PhoneHelper.SendPhoneStatus(extensionDto, freeBusyStatus);
            }
        }

        private async static Task SendPhoneAvailability(Dorneno.Kcs.Phone.Dtos.ExtensionDto extensionDto, Dorneno.Kcs.Core.Global.FreeBusyStatus freeBusyStatus)
        {
            // A null extension sends nothing. The extension's login name is sent as the email
            // address.
            if (extensionDto != null)
            {
                CacheAvailabilityRequest cacheAvailabilityRequest = new CacheAvailabilityRequest()
                {
                    EmailAddress = extensionDto.LoginName,
                    AvailabilityStatus = freeBusyStatus
                };
                await AldevikBus.Send(Bus, ComponentQueueName.AVAILABILITY_AVAYA, cacheAvailabilityRequest);
            }
        }
        public void StopMonitorOnPhoneStatusDeviceFromFile()
        {
            Dictionary<string, string> extensionList = CallManager.GetPhoneStatusExtensionListFromFile();
            if (extensionList != null && extensionList.Count > 0)
            {
                foreach (KeyValuePair<string, string> entry in extensionList)
                {
                    _logger.Debug("StopMonitorOnPhoneStatusDeviceFromFile: " + entry.Key + " " + entry.Value);
                    // If StopMonitorOnDevice throws, the exception leaves the method and the file
                    // is not emptied, so the entries stay there for the next call.
                    CallManager.Dialer.StopMonitorOnDevice(entry.Key, entry.Value);
                }
                _logger.Debug("Emptying the file");
                // Written only after every entry was stopped. A null or empty list leaves the file
                // untouched.
                CallManager.WriteMonitorPhoneStatusExtension("");
            }
        }
    }
}
