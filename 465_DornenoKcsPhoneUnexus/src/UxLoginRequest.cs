/*
 * JSON body of the login request; UxDialer fills it from the extension, with Device from GetDevice
 * and Reference set to the webhook unique id.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    public class UxLoginRequest
    {
        public string User { get; set; }
        public string Device { get; set; }
        public string ClientType { get; set; }
        public UserStatus Status { get; set; }
        public bool Agent { get; set; }
        public string Reference { get; set; }
    }
}
