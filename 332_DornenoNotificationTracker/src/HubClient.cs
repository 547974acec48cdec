/*
 * Keeps one process-wide SignalR hub connection and a proxy for the hub named "NotificationHub",
 * both built by Init from a host URL and then read through static properties. Init only creates
 * the connection and proxy and does not start the connection, so callers must start it before
 * invoking. A later Init call replaces both objects.
 */
using System;

using Microsoft.AspNet.SignalR.Client.Hubs;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.NotificationTracker
{
    internal static class HubClient
    {
        static Microsoft.AspNet.SignalR.Client.HubConnection _hubConnection;

        static Microsoft.AspNet.SignalR.Client.IHubProxy _notificationHubProxy;

        public static string NotificationHostUrl { get; set; }

        public static bool Init(string sNotificationHostUrl)
        {
            try
            {
                NotificationHostUrl = sNotificationHostUrl;
                _hubConnection = new Microsoft.AspNet.SignalR.Client.HubConnection(sNotificationHostUrl);
                _notificationHubProxy = _hubConnection.CreateHubProxy("NotificationHub");

                return true;
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            // Reached only when construction threw, after the exception is traced;
            // NotificationHostUrl is already set, while the connection and proxy keep whatever
            // values they had before.
            return false;
        }
        public static Microsoft.AspNet.SignalR.Client.IHubProxy NotificationHubProxy
        {
            get { return _notificationHubProxy; }
        }
        public static Microsoft.AspNet.SignalR.Client.HubConnection DornenoHubConnection
        {
            get { return _hubConnection; }
        }

    }
} 
