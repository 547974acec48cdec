using System.Security.Principal;

namespace Microsoft.AspNet.SignalR
{
    public partial class HubCallerContext
    {
        /// <summary>The user of the request that opened the connection (as the site's sign-in set it).</summary>
        public IPrincipal User { get; set; }
    }
}

namespace Microsoft.AspNet.SignalR.Hubs
{
    public partial class Connection
    {
        /// <summary>The user of the request that opened the connection.</summary>
        public IPrincipal User { get; internal set; }
    }
}
