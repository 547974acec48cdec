/*
 * Sends a user's task count to the notification hub over the shared connection held by HubClient.
 * Init sets that connection up and records whether it succeeded, and PublishTaskCount does nothing
 * and returns false until then. Each publish starts the connection if it is disconnected, invokes
 * the hub method "PublishTaskCount" and blocks until the call finishes, giving its outcome as the
 * return value. Exceptions are traced, never thrown to the caller.
 */
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Microsoft.AspNet.SignalR.Client;
using System;
using System.Diagnostics;


namespace Dorneno.NotificationTracker
{
    public class NotificationTracker
    {
        private bool m_bInitialized = false;
        public bool Init(string sNotificationHostUrl)
        {
            try
            {
                m_bInitialized = HubClient.Init(sNotificationHostUrl);
                // Logged right after creation, so this normally shows the new connection before it
                // has been started.
                Trace.WriteLine("Connection state:" + HubClient.DornenoHubConnection.State);
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            return m_bInitialized;
        }
        public bool PublishTaskCount(string sUserName, int iNotificationCount)
        {
            bool bReturn = false;
            try
            {
                if (m_bInitialized)
                {
                    // The state check and the start sit under one lock on the shared connection,
                    // so callers using the same lock cannot both see Disconnected and start it
                    // twice.
                    using (TimedLock.Lock(HubClient.DornenoHubConnection))
                    {
                        if (HubClient.DornenoHubConnection.State == ConnectionState.Disconnected)
                        {
                            // Start returns a task, and RunSync is given that task so this
                            // synchronous method does not go on to invoke until the start has run.
                            AsyncHelper.RunSync(() => HubClient.DornenoHubConnection.Start());
                        }
                    }

                    Trace.WriteLine("Connection state:" + HubClient.DornenoHubConnection.State);
                    // The continuation is waited on, so its outcome is logged and returned.
                    HubClient.NotificationHubProxy.Invoke("PublishTaskCount", new object[] { sUserName, iNotificationCount }).ContinueWith(task =>
                    {
                        // A cancelled invoke is not faulted, so it takes the else branch and
                        // returns true.
                        if (task.IsFaulted)
                        {
                            if(task.Exception!=null)                           
                                Trace.WriteLine(string.Format("An error occurred during the method call {0}", task.Exception.GetBaseException()));
                            bReturn = false;
                        }
                        else
                        {
                            Trace.WriteLine("Notification send successfully...");
                            bReturn = true;
                        }
                    }).Wait();
                }
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
            // False when Init has not succeeded, when any step threw, or when the invoke faulted;
            // the continuation's write is seen here because Wait blocks until it has run.
            return bReturn;
        }       
    }

}
