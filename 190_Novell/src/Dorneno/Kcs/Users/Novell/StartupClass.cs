using System;
using Diagnostics = System.Diagnostics;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Pipeline;
using Rebus.Serialization;
using Rebus.Transport;
using static RebusHost;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.Ldap;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Users.Novell
{
    /// <summary>
    /// Invokes the initial cache of users when we load
    /// </summary>
    public class StartupClass : IWantToRunAfterStartingTheBus
    {
        /// <summary>
        /// The _bus
        /// </summary>
        private readonly Rebus.Bus.IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartupClass"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public StartupClass(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // issue a delayed message to ourselves to do the cache
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheUsersRequest { CalledFromStartup = true });
        }
    }
}
