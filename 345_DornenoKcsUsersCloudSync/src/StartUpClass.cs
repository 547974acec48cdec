/*
 * Runs once the Rebus bus has started. It sets the process-wide certificate check, defers a
 * CacheUsersRequest to the local queue, and blocks for the same delay. It then creates the seven
 * cloud watchers and starts each one in turn.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Threading;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Users.Messages;
using Microsoft.ServiceBus;
using Rebus.Bus;

namespace Dorneno.Kcs.Users.CloudSync
{
    public class StartUpClass : RebusHost.IWantToRunAfterStartingTheBus
    {
        private readonly Rebus.Bus.IBus _bus;

        public StartUpClass(IBus bus)
        {
            _bus = bus;
        }

        public void Start()
        {
            // This replaces certificate validation for every HTTPS call that goes through
            // ServicePointManager, and it accepts a certificate only when there are no SSL policy
            // errors.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);

            // StartUpDeferTime is in seconds: the defer uses it directly, and the sleep that
            // follows multiplies it by 1000, so 30 means a 30-second defer and a 30000 ms wait.
            _bus.DeferLocal(TimeSpan.FromSeconds(RebusConfigSettings.StartUpDeferTime), new CacheUsersRequest { CalledFromStartup = true });

            //just wait untill Defer is don
            Thread.Sleep(RebusConfigSettings.StartUpDeferTime * 1000);

            // Privileges
            var privilegeSetWather = new PrivilegeSetWatcher();
            var userPrivilegeSetWatcher = new UserPrivilegeSetWatcher();
            var userGroupPrivilegeSetWatcher = new UserGroupPrivilegeSetWatcher();
            var userPrivilegeWatcher = new UserPrivilegeWatcher();
            var userGroupPrivilegeWatcher = new UserGroupPrivilegeWatcher();
            var nativeUserGroupWatcher = new NativeUsergroupWatcher();
            var roleWatcher = new RoleWatcher();

            // Each watcher keeps its existing subscription, so changes published while the
            // service was stopped are received too.
            privilegeSetWather.WatchChangesOnline();
            // Each call only registers a callback and returns, so the watchers start one after
            // another without waiting for messages.
            userPrivilegeSetWatcher.WatchChangesOnline();
            userGroupPrivilegeSetWatcher.WatchChangesOnline();
            userPrivilegeWatcher.WatchChangesOnline();
            userGroupPrivilegeWatcher.WatchChangesOnline();
            nativeUserGroupWatcher.WatchChangesOnline();
            roleWatcher.WatchChangesOnline();
        }
    }
}
