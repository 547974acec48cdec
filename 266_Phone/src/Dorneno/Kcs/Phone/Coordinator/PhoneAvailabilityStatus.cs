/*
 * Holds the display text and color of a phone status, keyed by a numeric code or an aux code.
 */
namespace Dorneno.Kcs.Phone.Coordinator
{
    internal class PhoneAvailabilityStatus
    {
        internal string StatusText { get; set; }

        internal string StatusColor { get; set; }

        internal int StatusCode { get; set; }

        internal string StatusAuxCode { get; set; }
    }
}
