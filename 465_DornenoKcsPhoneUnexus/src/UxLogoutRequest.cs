/*
 * JSON body of the logout request built by UxDialer.Unregister.
 */
namespace Dorneno.Kcs.Phone.Unexus
{
    public class UxLogoutRequest
    {
        public string User { get; set; }
        public string ClientType { get; set; }
        public bool IgnoreLastInGroup { get; set; }
    }
}
