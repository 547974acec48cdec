using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Anonymizer.Shared.Messaging
{
    /// <summary>
    /// A tenant's queue at the anonymizer service (the queue ID is the tenant's), read over HTTP at the service's address:
    /// <c>GET api/queues/{queueId}/messages/next?wait={seconds}</c> answers the oldest message, which the service then
    /// removes, or 204 (No Content) when none came within the wait. A failed read leaves its reason in <see cref="LastError"/>.
    /// </summary>
    public class Queue : IDisposable
    {
        private readonly Guid _queueId;
        private readonly HttpClient _httpClient = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        public Queue(Guid queueId)
        {
            _queueId = queueId;
        }

        /// <summary>The reason the last read failed; null after a read that succeeded.</summary>
        public string LastError { get; private set; }

        /// <summary>
        /// The next message, or null when there is none (or the read failed: see <see cref="LastError"/>). The service holds
        /// the request up to <paramref name="waitSeconds"/> for a message to come; the read is given up after
        /// <paramref name="timeoutSeconds"/> more.
        /// </summary>
        public async Task<Message> GetNextMessageAsync(int waitSeconds, int timeoutSeconds, CancellationToken cancellationToken)
        {
            try
            {
                using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
                {
                    timeout.CancelAfter(TimeSpan.FromSeconds(waitSeconds + timeoutSeconds));
                    string url = Environment.AnonymizerServiceUrl + $"api/queues/{_queueId}/messages/next?wait={waitSeconds}";
                    using (var response = await _httpClient.GetAsync(url, timeout.Token).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            LastError = $"The anonymizer service answered {(int)response.StatusCode} ({response.ReasonPhrase}) for queue {_queueId}.";
                            return null;
                        }
                        LastError = null;
                        if (response.StatusCode == HttpStatusCode.NoContent)
                            return null;
                        return JsonConvert.DeserializeObject<Message>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                    }
                }
            }
            catch (Exception exception) when (!cancellationToken.IsCancellationRequested)
            {
                LastError = exception.GetBaseException().Message;
                return null;
            }
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}
