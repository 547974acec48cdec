/*
 * Listens for configuration-change notifications on an Azure Service Bus topic and applies each
 * one locally. CreateSubscription makes sure a topic for the customer and a subscription for the
 * instance and component exist, then starts a thread running Run. Run blocks on Receive, and for
 * each message it fetches settings XML, overwrites the configured file if it exists, replaces the
 * cache entry and raises ConfigurationModified. The listenNotification flag guards Start, keeps
 * the receive loop going, and is cleared by Stop before the client is closed and the thread
 * aborted.
 */
using Microsoft.ServiceBus;
using Microsoft.ServiceBus.Messaging;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Xml;
using Dorneno.Integrations.Base;
using log4net;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Dispose only calls Stop; since Start checks nothing but the flag, a stopped listener can be
    /// started again and then creates a fresh client and thread.
    /// </summary>
    internal class NotificationListener : IDisposable
    {
        public delegate void configurationDelegate();

        /// <summary>
        /// Static, so a handler attached once is raised for updates received by any listener in the
        /// process, on that listener's thread, after the file and cache have been updated; handlers
        /// run before the next Receive.
        /// </summary>
        public static event configurationDelegate ConfigurationModified;

        const string CONNECTIONSTRING = "Endpoint=sb://configuration-hub.example/;SharedAccessKeyName=CCSharedAccessKey;SharedAccessKey=<shared-access-key>";
                                        
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NotificationListener));
        private readonly object syncLock = new object();
        /// <summary>
        /// Settings file that each notification overwrites; when it is empty or names a file that
        /// does not exist, notifications update only the cache.
        /// </summary>
        private string configPath = string.Empty;
        private Thread threadSubscription = null;
        private SubscriptionClient subscriptionClient;
        /// <summary>
        /// True from the start of subscription setup until Stop or a setup failure; it serves as
        /// IsRunning and as the loop condition in Run.
        /// </summary>
        private bool listenNotification;
        private string AuthSecret;

        public NotificationListener(string configPath)
        {
            this.configPath = configPath;
        }

        private bool IsRunning
        {
            get
            {
                return listenNotification;
            }
        }

        /// <summary>
        /// Does nothing while the flag is set, so a second Start creates no second client or
        /// thread.
        /// </summary>
        public void Start(ConfigMetadata metadata, string componentName)
        {
            if (!IsRunning)
            {
                CreateSubscription(metadata, componentName);
            }
        }

        /// <summary>
        /// Create a subscriber object which can listen for the messages on service bus topic
        /// </summary>
        public void CreateSubscription(ConfigMetadata metadata, string componentName)
        {
            try
            {
                Logger.DebugFormat("NotificationListener started for instanceId={0} and componentName={1}", metadata.InstanceId, componentName);
                // The component name becomes part of the subscription name, so it is checked
                // before anything is created; the exception is caught below and logged, and no
                // listening starts.
                if (string.IsNullOrWhiteSpace(componentName) || componentName.Length > 16)
                {
                    throw new ArgumentException("ComponentName should be at least 1 and at most 16 characters long.",
                        "componentName");
                }

                // Set before any Service Bus call; reset below if setup throws, so a later Start
                // call can try again.
                listenNotification = true;

                if (!string.IsNullOrEmpty(componentName))
                {
                    Logger.DebugFormat("Creating subscription for the component ={0}", componentName);

                    NamespaceManager nameSpaceManager = NamespaceManager.CreateFromConnectionString(CONNECTIONSTRING);
                    // One topic per customer, e.g. CustomerId 42 gives CONFIG_42; it is created on
                    // first use if missing.
                    var topicName = string.Format("CONFIG_{0}", metadata.CustomerId);
                    if (!nameSpaceManager.TopicExists(topicName))
                    {
                        Logger.DebugFormat("Creating '{0}' topic as it's not exist", topicName);
                        nameSpaceManager.CreateTopic(topicName);
                    }

                    // One subscription per instance and component, e.g. instance abc with
                    // component Sync gives abc-Sync, so each component of an instance receives its
                    // own copy of every message.
                    var subscriptionName = string.Format("{0}-{1}",metadata.InstanceId, componentName);
                    Logger.DebugFormat("subscriptionName='{0}'", subscriptionName);
                    if (!nameSpaceManager.SubscriptionExists(topicName, subscriptionName))
                    {
                        // The filter passes only messages whose CorrelationId equals the
                        // upper-cased instance id; a subscription that already exists keeps the
                        // filter it was created with.
                        var correlationFilter = new CorrelationFilter(metadata.InstanceId.ToUpperInvariant());
                        nameSpaceManager.CreateSubscription(topicName, subscriptionName, correlationFilter);
                        Logger.DebugFormat("Subscription '{0}' created for '{1}' topic", subscriptionName, metadata.InstanceId);
                    }

                    AuthSecret = metadata.AuthSecret;
                    // ReceiveAndDelete removes a message as soon as Receive returns it, so a
                    // notification whose handling fails is not delivered again.
                    subscriptionClient = SubscriptionClient.CreateFromConnectionString(CONNECTIONSTRING,
                        topicName, subscriptionName,
                        ReceiveMode.ReceiveAndDelete);

                    //Create the notification listener thread
                    this.threadSubscription = new Thread(() =>
                    {
                        Run(subscriptionClient);
                    });
                    // This is a foreground thread, so it keeps the process alive until Stop clears
                    // the flag and aborts it.
                    threadSubscription.Start();

                }
            }
            catch (Exception e)
            {
                Logger.Error(e, e);
                listenNotification = false;
            }
        }

        /// <summary>
        /// Skips StopPrivate when the flag is already false, so Stop after a failed setup, or a
        /// second Stop, does nothing.
        /// </summary>
        public void Stop()
        {
            try
            {
                lock (syncLock)
                {
                    if (IsRunning)
                    {
                        StopPrivate();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, e);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// This will listen for messages on service buss topic based on the subscriber name
        /// </summary>
        private void Run(SubscriptionClient subscriptionClient)
        {
            Logger.DebugFormat("Notification thread started for subscription {0}", subscriptionClient.Name);

            while (listenNotification)
            {
                try
                {
                    // Blocks for up to five minutes and returns null on timeout, after which the
                    // loop checks the flag again.
                    BrokeredMessage brokeredMessage = subscriptionClient.Receive(new TimeSpan(0, 5, 0));
                    if (brokeredMessage != null)
                    {
                        var productInstanceId = brokeredMessage.CorrelationId;
                        Logger.DebugFormat("Notification received for ProductInstanceId: {0}", productInstanceId);
                        // An empty product version is passed; the result is treated as the full
                        // settings XML, and a blank result skips the file, cache and event.
                        var settingsXml = Utility.GetSettingsXml(productInstanceId, string.Empty, AuthSecret);
                        if (!string.IsNullOrWhiteSpace(settingsXml))
                        {
                            // An existing file is overwritten, but a missing one is never created.
                            if (!string.IsNullOrWhiteSpace(configPath) && File.Exists(configPath))
                            {
                                Logger.DebugFormat("Updating settings xml for file : '{0}'", configPath);
                                File.WriteAllText(configPath, settingsXml);
                            }

                            // Update configuration cache with new configuration data.
                            var document = new XmlDocument();
                            // Parsing comes after the file write; if it throws, the outer catch
                            // logs it and both the cache update and the event are skipped for this
                            // message.
                            document.LoadXml(settingsXml);

                            //HttpRuntime.Cache is for the website and Utility.GetSettingsXml for exe.
                            System.Web.HttpRuntime.Cache.Remove(productInstanceId.ToUpperInvariant());
                            // The old entry under the upper-cased id is removed first, then the
                            // parsed document goes to the cache manager with the id as received in
                            // the message.
                            ConfigurationgCacheManager.CreateCache(document, productInstanceId);
                            if (ConfigurationModified != null)
                            {
                                ConfigurationModified();
                            }
                        }
                        else
                        {
                            Logger.Error("Received empty data. Could not update settings xml.");
                        }

                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, ex);
                    // A failure ends only this message; the listener keeps receiving until Stop
                    // clears the flag.
                }
            }

            Logger.DebugFormat("Notification thread stopped for subscription {0}", subscriptionClient.Name);
        }

        private void StopPrivate()
        {
            try
            {
                Logger.DebugFormat("Stopping subscription client...");
                // The flag is cleared before Close, so when the blocked Receive returns or throws,
                // the loop ends instead of receiving again; the thread is then aborted whether or
                // not it has already ended.
                listenNotification = false;
                subscriptionClient.Close();
                Logger.DebugFormat("subscription client stopped successfully.");
                if (threadSubscription != null)
                {
                    Logger.DebugFormat("Aborting notification listener thread...");
                    threadSubscription.Abort();
                    Logger.DebugFormat("Aborted notification listener thread successfully.");
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex, ex);
            }
        }


        private bool IsInternetAvailable()
        {
            bool retValue = false;
            try
            {
                Ping ping = new Ping();
                string url = "google.com";
                byte[] buffer = new byte[32];
                int timeout = 1000;
                PingOptions pingOptions = new PingOptions();
                var pingResult = ping.Send(url, timeout, buffer, pingOptions);
                if (pingResult.Status == IPStatus.Success)
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return retValue;
        }

    }
}
