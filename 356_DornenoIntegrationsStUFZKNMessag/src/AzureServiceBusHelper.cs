/*
 * Extends Rebus transport setup for Azure Service Bus. A one-way client gets a send-only
 * transport, while a receiving endpoint gets its input queue plus idle deletion, lock and message
 * time-to-live settings. For receiving endpoints it then optionally applies a maximum message size
 * read from an environment variable. That step uses the administration client to check the
 * namespace tier and then create the queue or change its size. Failures in the size step are only
 * logged, so transport configuration carries on even when the queue could not be created or
 * resized.
 */
using Azure.Messaging.ServiceBus.Administration;
using log4net;
using Rebus.Config;
using Rebus.Transport;
using System;
using System.Threading.Tasks;

namespace Dorneno.Integrations.StUFZKN.Messaging
{
    public static class AzureServiceBusHelper
    {
        /// <summary>
        /// Lower bound in kilobytes for a configured message size; smaller values are rejected
        /// before any namespace call is made.
        /// </summary>
        private const long MIN_MESSAGESIZE_IN_KILOBYTES = 256;
        /// <summary>
        /// ConfigureTransport passes isOneWayClient as true when the queue name is null or blank;
        /// in that case only the connection string is used, and no queue settings or size changes
        /// apply.
        /// </summary>
        public static void UseAzureServiceBus(this
            StandardConfigurer<ITransport> t,
            string queueName,
            string azureServiceBusConnectionString,
            bool isOneWayClient,
            bool isLongRunningProcess,
            bool mayHaveReplica)
        {
            if (isOneWayClient)
            {
                t.UseAzureServiceBusAsOneWayClient(azureServiceBusConnectionString);
            }
            else
            {
                var settings = t.UseAzureServiceBus(azureServiceBusConnectionString, queueName);
                if (mayHaveReplica)
                {
                    // Service Bus deletes queues that may belong to a single replica once they
                    // have been idle for seven days.
                    settings.SetAutoDeleteOnIdle(TimeSpan.FromDays(7));
                }

                if (isLongRunningProcess)
                {
                    //See https://docs.microsoft.com/en-us/azure/service-bus-messaging/message-transfers-locks-settlement#peeklock
                    //See https://stackoverflow.com/a/46656923/89247
                    settings.SetMessagePeekLockDuration(TimeSpan.FromMinutes(2)).AutomaticallyRenewPeekLock();
                }

                // Messages that nobody consumes within one day expire.
                settings.SetDefaultMessageTimeToLive(TimeSpan.FromDays(1));

                //Also see SetMessageLargerThanAllowedErrorQueueName
                //See https://github.com/rebus-org/Rebus.AzureServiceBus/blob/master/Rebus.AzureServiceBus/Config/AzureServiceBusConfigurationExtensions.cs
                //See https://www.ageofascent.com/2020/10/06/using-azure-service-bus-with-rebus/
                CreateQueueIfMaxMessageSizeProvided(azureServiceBusConnectionString, queueName);
            }
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof(AzureServiceBusHelper));
        private static void CreateQueueIfMaxMessageSizeProvided(string connectionString, string queueName)
        {
            try
            {
                // An unset or blank variable turns size management off; a non-numeric value such
                // as '512KB' fails parsing, throws, and is caught below so only an error is
                // logged.
                var maxMessageSizeValue = Configuration.EnvironmentVariable.Get("StUF_AzureServiceBusQueue_MaxMessageSizeInKilobytes");
                if (string.IsNullOrWhiteSpace(maxMessageSizeValue)) return;

                if (!long.TryParse(maxMessageSizeValue, out var maxMessageSizeInKilobytes))
                {
                    throw new Exception($"Configured MaxMessageSizeInKilobytes value '{maxMessageSizeValue}' is invalid.");
                }

                // Blocks on the async create/update; the boolean result is not inspected because
                // the inner method already logs its own failures.
                var result = CreateUpdateQueueWithMessagePayloadSize(connectionString, queueName, maxMessageSizeInKilobytes).Result;
            }
            catch (Exception ex)
            {
                logger.Error($"Failed to create Azure Service Bus Queue '{queueName}'");
                logger.Error(ex, ex);
            }
        }

        /// <summary>
        /// Returns true once the queue exists with the requested size, and false after logging any
        /// failure, so exceptions from validation, the tier check or the admin calls do not
        /// propagate.
        /// </summary>
        private static async Task<bool> CreateUpdateQueueWithMessagePayloadSize(string connectionString, string queueName, long maxMessageSizeInKilobytes)
        {
            try
            {
                logger.Debug($"Creating/updating a queue '{queueName}' with message size '{maxMessageSizeInKilobytes}'...");
                var client = new ServiceBusAdministrationClient(connectionString);

                await VerifyMessagingSkuSupportForMessageSize(client, maxMessageSizeInKilobytes).ConfigureAwait(false);

                // A null response counts as 'does not exist' and leads to creating the queue.
                if ((await client.QueueExistsAsync(queueName).ConfigureAwait(false))?.Value ?? false)
                {
                    await UpdateQueue(client, queueName, maxMessageSizeInKilobytes).ConfigureAwait(false);
                }
                else
                {
                    await CreateQueue(client, queueName, maxMessageSizeInKilobytes).ConfigureAwait(false);
                }

                return true;
            }

            catch (Exception ex)
            {
                logger.Error($"Failed to create Azure Service Bus Queue '{queueName}' with message size '{maxMessageSizeInKilobytes}'");
                logger.Error(ex, ex);
                return false;
            }
        }

        /// <summary>
        /// Throws for sizes under 256 KB (a configured 100 gives an ArgumentException) and for any
        /// namespace whose tier is not Premium, including one whose properties come back null.
        /// </summary>
        private static async Task VerifyMessagingSkuSupportForMessageSize(ServiceBusAdministrationClient client, long maxMessageSizeInKilobytes)
        {
            if (maxMessageSizeInKilobytes < MIN_MESSAGESIZE_IN_KILOBYTES)
            {
                throw new ArgumentException($"Configured MaxMessageSizeInKilobytes value '{maxMessageSizeInKilobytes}' is too low.");
            }

            var messagingSku = (await client.GetNamespacePropertiesAsync().ConfigureAwait(false))?.Value?.MessagingSku;
            if (messagingSku != MessagingSku.Premium)
            {
                throw new Exception("Configured Azure Service Bus namespace is not on premium tier. Can not set higher message payload.");
            }
        }

        private static async Task CreateQueue(ServiceBusAdministrationClient client, string queueName, long maxMessageSizeInKilobytes)
        {
            logger.Debug("'" + queueName + "' queue does not exist, creating it...");

            CreateQueueOptions queueProps = new CreateQueueOptions(queueName);
            queueProps.MaxMessageSizeInKilobytes = maxMessageSizeInKilobytes;

            await client.CreateQueueAsync(queueProps).ConfigureAwait(false);
            logger.Info("'" + queueName + "' queue successfully created.");
        }

        private static async Task UpdateQueue(ServiceBusAdministrationClient client, string queueName, long maxMessageSizeInKilobytes)
        {
            logger.Debug("'" + queueName + "' queue is already exist, fetching properties...");
            var queueProperty = (await client.GetQueueAsync(queueName).ConfigureAwait(false))?.Value;
            if (queueProperty == null) throw new Exception("Failed to retrieve queue properties for '" + queueName + "'");

            // Only a differing size triggers a write, so repeated startups with the same setting
            // make no update call; the fetched properties are sent back, so other queue settings
            // keep their current values.
            if (queueProperty.MaxMessageSizeInKilobytes != maxMessageSizeInKilobytes)
            {
                logger.Info($"Updating MaxMessageSizeInKilobytes propery value of the queue. Old Value='{queueProperty.MaxMessageSizeInKilobytes}' New Value='{maxMessageSizeInKilobytes}");
                queueProperty.MaxMessageSizeInKilobytes = maxMessageSizeInKilobytes;
                await client.UpdateQueueAsync(queueProperty).ConfigureAwait(false);
                logger.Info("'" + queueName + "' queue successfully updated.");
            }
        }
    }
}
