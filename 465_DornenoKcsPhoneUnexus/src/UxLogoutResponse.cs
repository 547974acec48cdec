/*
 * Deserialized logout reply; Unregister counts any non-empty Action as success.
 */
using System;

namespace Dorneno.Kcs.Phone.Unexus
{
    public class UxLogoutResponse
    {
        public string User { get; set; }
        public string Request { get; set; }
        public string Action { get; set; }
    }
}
