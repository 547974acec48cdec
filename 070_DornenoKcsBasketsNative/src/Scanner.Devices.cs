using System;
using System.Collections.Generic;
using WIA;

namespace Dorneno.Kcs.Baskets.Native
{
    /// <summary>
    /// The scanners of the machine, found through WIA's device manager by their "Name" property.
    /// </summary>
    internal partial class Scanner
    {
        internal List<string> SearchScanner()
        {
            var scanners = new List<string>();
            foreach (DeviceInfo deviceInfo in new DeviceManager().DeviceInfos)
            {
                if (deviceInfo.Type == WiaDeviceType.ScannerDeviceType)
                {
                    scanners.Add(Convert.ToString(deviceInfo.Properties["Name"].Value));
                }
            }
            return scanners;
        }

        private DeviceInfo GetScanner(string name)
        {
            foreach (DeviceInfo deviceInfo in new DeviceManager().DeviceInfos)
            {
                if (deviceInfo.Type == WiaDeviceType.ScannerDeviceType
                    && string.Equals(Convert.ToString(deviceInfo.Properties["Name"].Value), name, StringComparison.OrdinalIgnoreCase))
                {
                    return deviceInfo;
                }
            }
            return null;
        }

        private static void SetWIAProperty(Properties properties, object propertyName, object propertyValue)
        {
            properties[propertyName].Value = propertyValue;
        }
    }
}
