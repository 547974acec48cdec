/*
 * Sets up phone monitoring for employee extensions and forwards their free/busy changes.
 * SetMonitorOnAllExtensions loads the extensions, skips any configured as an ACD group or agent,
 * and asks the dialer to initialize each remaining one, storing the phone id it returns.
 * UpdatePhoneStatus then sends a status change for an extension from that list. The extension list
 * and bus are static, so they are shared by every instance, and updates are dropped until a setup
 * run has filled the list.
 */
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Phone.Mitel.Services;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Mitel
{
    public class PhoneStatusHelper
    {
        private static IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Written only by SetMonitorOnAllExtensions, which replaces it as a whole, and read by
        /// UpdatePhoneStatus.
        /// </summary>
        private static List<ExtensionDto> _employeeExtensionList;

        #region Constructors
        public PhoneStatusHelper()
        {
            _logger = LogManager.GetLogger(typeof(PhoneStatusHelper));
        }

        public PhoneStatusHelper(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PhoneStatusHelper));
        }
        #endregion

        internal static IBus Bus
        {
            get { return _bus; }
        }

        public void SetMonitorOnAllExtensions()
        {
            _logger.Debug(">>SetMonitorOnAllExtensions");

            _employeeExtensionList = PhoneHelper.GetAllEmployeeExtensions(HandlerSettings.MonitoringAgentList);

            // With a null or empty list, or no dialer, nothing is initialized, but the list is
            // still stored for UpdatePhoneStatus.
            if (_employeeExtensionList != null && _employeeExtensionList.Any() && CallManager.Dialer != null)
            {
                var acdAgentList = HandlerSettings.ACDAgentList;
                var acdGroupList = HandlerSettings.ACDGroupNumbers;

                foreach (var employeeExtension in _employeeExtensionList)
                {
                    try
                    {
                        // The ACD group setting is one string, so only whole numbers in it match:
                        // extension "12" is not skipped if the string holds only "1234".
                        if ((!string.IsNullOrEmpty(acdGroupList) && ContainsNumber(acdGroupList, employeeExtension.Id)) ||
                            (acdAgentList != null && acdAgentList.Any(x => x == employeeExtension.Id)))
                        {
                            _logger.DebugFormat("Skipping employee extension: {0}", employeeExtension.Id);
                            continue;
                            //do not set monitor if "to be skipped" is configured.
                        }

                        //Try to set monitor on each extension to get Phone ID.
                        var phoneId = CallManager.Dialer.InitializePhone(employeeExtension.Id);

                        // A returned id of zero leaves PhoneId as it was; errors are caught per
                        // extension, so one failing phone does not stop the loop.
                        if (phoneId != 0)
                            employeeExtension.PhoneId = phoneId.ToString();
                    }
                    catch (System.Exception ex)
                    {
                        _logger.Error("Exception while setting monitor on: " + employeeExtension.Id);
                        _logger.Error(ex);
                    }
                }
            }

            _logger.Debug("<<SetMonitorOnAllExtensions");
        }

        public void UpdatePhoneStatus(string phoneId, FreeBusyStatus freeBusyStatus)
        {
            if (_employeeExtensionList != null && _employeeExtensionList.Any())
            {
                // The incoming id is compared with each extension's Id; an unknown id, or
                // monitoring being disabled, drops the update without a message.
                var employeeExtension = _employeeExtensionList.FirstOrDefault(ext => ext.Id == phoneId);

                if (employeeExtension != null)
                {
                    if (HandlerSettings.EnablePhoneStatusMonitoring)
                    {
                        PhoneHelper.SendPhoneStatus(employeeExtension, freeBusyStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether number appears as a whole token: a hit counts only if the characters on
        /// both sides are not letters or digits, or are the ends of the string. For list "1234, 12"
        /// and number "12", the hit at index 0 fails because '3' follows; the search resumes at
        /// index 1 and the hit at 6 succeeds, with a space before it and the string's end after it.
        /// An empty number always matches.
        /// </summary>
        private static bool ContainsNumber(string list, string number)
        {
            if (number.Length == 0)
                return true;

            var index = list.IndexOf(number, System.StringComparison.Ordinal);
            while (index >= 0)
            {
                var end = index + number.Length;
                if ((index == 0 || !char.IsLetterOrDigit(list[index - 1])) &&
                    (end == list.Length || !char.IsLetterOrDigit(list[end])))
                    return true;
                // Resuming one past the previous hit keeps overlapping occurrences in the search.
                index = list.IndexOf(number, index + 1, System.StringComparison.Ordinal);
            }
            return false;
        }

    }

}
