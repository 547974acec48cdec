/*
 * Wraps one Azure Storage queue for sending and receiving signed-document messages as JSON text.
 * The queue's name is built from a prefix, an id and a queue type. The account, client and queue
 * reference are built lazily and cached in fields, each getter depending on the one before, so a
 * failure early in the chain leaves the later ones null and records the error in LastError.
 * Receiving polls the queue with a delay between empty reads, deletes the first message it finds
 * and returns it parsed. Sending creates the queue if needed before adding.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Azure.Storage;
using Microsoft.Azure.Storage.Queue;

namespace Dorneno.Signing.Common
{
    /// <summary>
    /// Both names share one value, so ResolveQueueName gives the same queue name for either.
    /// </summary>
    public enum CustomerQueueType { Signed, Input = Signed }

    public class CustomerQueue : IDisposable
    {
        private const string _storageConnectionString = "DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net";

        public readonly string Name;

        /// <summary>
        /// Lowercases every part, since Azure queue names must be lowercase; for example, prefix
        /// "Jobs" with type Signed gives "jobs-" plus the id as 32 lowercase hex digits without
        /// dashes, then "-signed".
        /// </summary>
        public static string ResolveQueueName(string queuePrefix, Guid queueId, CustomerQueueType queueType)
        {
            return queuePrefix.ToLower() + "-" + queueId.ToString("N").ToLower() + "-" + queueType.ToString().ToLower();
        }

        private CloudStorageAccount _storageAccount = null;
        private CloudQueueClient _queueClient = null;
        private CloudQueue _cloudQueue = null;

        private CancellationToken _cancellationToken = CancellationToken.None;

        public CustomerQueue(string queuePrefix, Guid queueId, CustomerQueueType queueType)
        {
            Name = ResolveQueueName(queuePrefix, queueId, queueType);
        }

        public void Dispose()
        {
            _storageAccount = null;
        }

        private CloudStorageAccount StorageAccount
        {
            get
            {
                // TryParse leaves the field null on failure, so each later access parses and logs
                // again.
                if (_storageAccount == null && !CloudStorageAccount.TryParse(_storageConnectionString, out _storageAccount))
                {
                    LogError("Failed to parse storage connection string");
                }
                return _storageAccount;
            }
        }

        private CloudQueueClient QueueClient
        {
            get
            {
                if (_queueClient == null && StorageAccount != null)
                {
                    try
                    {
                        _queueClient = StorageAccount.CreateCloudQueueClient();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
                return _queueClient;
            }
        }

        public CloudQueue CloudQueue
        {
            get
            {
                if (_cloudQueue == null && QueueClient != null)
                {
                    try
                    {
                        _cloudQueue = QueueClient.GetQueueReference(Name);
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
                return _cloudQueue;
            }
        }

        /// <summary>
        /// Runs the async path on the thread pool and blocks for its result; errors inside are
        /// caught there, so callers get null rather than an exception.
        /// </summary>
        public SignedDocumentMessage GetNextSignedDocument(int timeoutSeconds = 10, int retries = 30, CancellationToken token = default)
        {
            return Task.Run(() => GetSignedDocumentFromQueueAsync(timeoutSeconds, retries, token)).Result;
        }

        public async Task<SignedDocumentMessage> GetNextSignedDocumentAsync(int timeoutSeconds = 10, int retries = 30, CancellationToken token = default)
        {
            return await GetSignedDocumentFromQueueAsync(timeoutSeconds, retries, token);
        }

        /// <summary>
        /// Polls up to retries times, waiting timeoutSeconds after each empty read; with the
        /// defaults 30 and 10 that is at most 30 reads over about 300 seconds. A retries of zero or
        /// less gives one read with no wait. Cancellation reaching the delay returns null without
        /// logging. A null CloudQueue throws here and is logged like any other error.
        /// </summary>
        private async Task<SignedDocumentMessage> GetSignedDocumentFromQueueAsync(int timeoutSeconds, int retries, CancellationToken token = default)
        {
            try
            {
                if (await CloudQueue.ExistsAsync(token))
                {
                    // get next message
                    do
                    {
                        var message = await CloudQueue.GetMessageAsync(token);
                        if (message != null)
                        {
                            // A body that is not valid JSON parses to null, yet the message is
                            // still deleted and null is returned.
                            var signedDocumentMessage = SignedDocumentMessage.FromString(message.AsString);
                            await CloudQueue.DeleteMessageAsync(message);
                            return signedDocumentMessage;
                        }

                        if (retries > 0)
                        {
                            await Task.Delay(timeoutSeconds * 1000, token);
                            retries--;
                        }
                    } while (retries > 0);
                }
            }
            catch (TaskCanceledException)
            {
                // do nothing
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            return null;
        }

        public void AddMessage(SignedDocumentMessage signedDocumentMessage, CancellationToken token = default)
        {
            CloudQueue.CreateIfNotExists();
            // Unlike the receive path, errors here are not caught and reach the caller.
            Task.Run(() => CloudQueue.AddMessageAsync(new CloudQueueMessage(signedDocumentMessage.ToString(), false), token)).GetAwaiter().GetResult();
        }

        public int ApproximateMessageCount
        {
            get
            {
                try
                {
                    if (CloudQueue != null)
                    {
                        // Makes a service call on every read to refresh the count; a missing count
                        // or any failure gives 0.
                        CloudQueue.FetchAttributes();
                        return CloudQueue.ApproximateMessageCount ?? 0;
                    }
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
                return 0;
            }
        }

        /// <summary>
        /// Holds the message of the most recent error from either log helper and is never cleared.
        /// </summary>
        public string LastError { get; private set; }

        private void LogError(string msg)
        {
            LastError = msg;
            Trace.WriteLine(msg, "ERROR");
        }

        private void LogException(Exception ex)
        {
            LastError = ex.Message;
            Trace.WriteLine(ex);
        }
    }
}
