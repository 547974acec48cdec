/*
 * Deserialized from the login reply. UxDialer reads only Action and treats the exact value "Logon"
 * as a successful login.
 */
using System;

namespace Dorneno.Kcs.Phone.Unexus
{
    public class UxLoginResponse
    {
        public string User { get; set; }
        public string Request { get; set; }
        public string Action { get; set; }
        public string Time { get; set; }
        public string CurrentDeviceURL { get; set; }
        public string Version { get; set; }
        public string Token { get; set; }
    }
}
