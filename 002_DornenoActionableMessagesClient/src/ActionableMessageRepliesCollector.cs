/*
 * Fetches the replies for an instance from the Actionable Messages service and marks replies as
 * processed there. Each method creates its own HttpClient, gets the test or production base
 * address from EnvironmentHelper, and disposes the client in finally. The two methods share no
 * state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Dorneno.ActionableMessages.Client.Interfaces;
using Dorneno.ActionableMessages.Model;
using Newtonsoft.Json;

namespace Dorneno.ActionableMessages.Client
{
    public class ActionableMessageRepliesCollector : IActionableMessageRepliesCollector
    {
        /// <summary>
        /// Sets the process-wide ServicePointManager protocol to TLS 1.2 only, so creating this
        /// class affects every later connection in the process, not only this client's.
        /// </summary>
        public ActionableMessageRepliesCollector()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Sends GET /api/replies with the instance id as a query parameter in the default
        /// hyphenated Guid format. It deserializes the JSON body into a list of Reply. A
        /// non-success status ends in an HttpRequestException with no message.
        /// </summary>
        public async Task<List<Reply>> GetRepliesAsync(Guid instanceId, bool actionableMessagesTestEnvironmentEnabled)
        {
            var client = new HttpClient();
            try
            {
                var environmentHelper = new EnvironmentHelper();
                var environmentBaseAddress = environmentHelper.GetEnvironmentBaseAddress(actionableMessagesTestEnvironmentEnabled);

                client.BaseAddress = new Uri(environmentBaseAddress);

                var response = await client.GetAsync("/api/replies?InstanceId=" + instanceId);
                if (response.IsSuccessStatusCode)
                {
                    var jsonContent = await response.Content.ReadAsStringAsync();
                    // Json.NET returns null when the body is the JSON literal null, so a caller
                    // can get null instead of an empty list.
                    var replies = JsonConvert.DeserializeObject<List<Reply>>(jsonContent);
                    return replies;
                }

                throw new HttpRequestException();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the client is released even when the request
                // or the deserialization throws.
                client.Dispose();
            }
        }

        /// <summary>
        /// Serializes the ids as an indented JSON array and sends it with PUT to /api/replies. Any
        /// non-success status throws from EnsureSuccessStatusCode, so true is the only value
        /// returned.
        /// </summary>
        public virtual bool SetProcessed(List<Guid> replyIdList, bool actionableMessagesTestEnvironmentEnabled)
        {
            var client = new HttpClient();

            try
            {
                var environmentHelper = new EnvironmentHelper();
                var environmentBaseAddress = environmentHelper.GetEnvironmentBaseAddress(actionableMessagesTestEnvironmentEnabled);

                client.BaseAddress = new Uri(environmentBaseAddress);

                var htmlContent = new StringContent(JsonConvert.SerializeObject(replyIdList, Formatting.Indented), System.Text.Encoding.UTF8, "application/json");

                // Blocking on .Result means a failed request surfaces as an AggregateException
                // that wraps the underlying exception.
                var response = client.PutAsync("/api/replies", htmlContent).Result;
                // The response is disposed right after the status check, before finally disposes
                // the client.
                using (response)
                {
                    response.EnsureSuccessStatusCode();
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
