/*
 * Declares a typed view of the same keys HandlerSettings reads by name, tying each property to a
 * configuration key; the keys marked 1 match the Availability section and HANDLERENABLED key that
 * HandlerSettings merges in.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
namespace Dorneno.Kcs.Phone.Csta
{
    [ConfigurationKey("Dorneno.Kcs.Phone.Csta")]
    [ConfigurationKey("Dorneno.Kcs.Availability.Csta", 1)]
    public class PhoneCstaSettings
    {
        [ConfigurationKey("PBXIPADDRESS")]
        public string PbxIPAddress { get; set; }
        [ConfigurationKey("PBXPORT")]
        public int PbxPort { get; set; }
        [ConfigurationKey("PBXTYPE")]
        public string PbxType { get; set; }
        [ConfigurationKey("ENABLEPHONESTATUS")]
        public bool EnablePhoneStatusMonitoring { get; set; }
        [ConfigurationKey("ISAVAILABILITYCOMPONENTENABLED")]
        [ConfigurationKey("HANDLERENABLED", 1)]
        public bool IsAvailabilityComponentEnabled { get; set; }

    }
}
