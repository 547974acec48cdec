/*
 * Checks an actionable message and posts it as JSON to the Actionable Messages service.
 * ProcessAsync fills in an empty Id and rejects a message that lacks a recipient address or
 * InstanceId; only then does it call Send. Send does no checks of its own, is virtual, and can be
 * called directly. Each Send creates and disposes its own HttpClient and takes its base address
 * from EnvironmentHelper.
 */
using Dorneno.ActionableMessages.Client.Interfaces;
using Dorneno.ActionableMessages.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorneno.ActionableMessages.Client
{
    public class ActionableMessageSender : IActionableMessageSender
    {
        public ActionableMessageSender()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Process Actionable Message
        /// </summary>
        public async Task ProcessAsync(ActionableMessage actionableMessage, bool actionableMessagesTestEnvironmentEnabled)
        {
            if (actionableMessage == null)
                throw new ArgumentNullException("Actionable Message can not be null");
            else
            {
                // Only an empty Guid gets a new id, and a caller-set Id is kept. The message is
                // changed in place, so the caller sees the generated Id afterward.
                if (actionableMessage.Id == Guid.Empty || actionableMessage.Id == null)
                    actionableMessage.Id = Guid.NewGuid();
            }

            // An empty string is rejected the same as null, but an address made only of whitespace
            // passes.
            if (string.IsNullOrEmpty(actionableMessage.RecipientEmailAddress))
                throw new System.NullReferenceException("Recipient email can not be null ore empty");

            // Unlike Id, an empty InstanceId is rejected and not generated.
            if (actionableMessage.InstanceId == Guid.Empty || actionableMessage.InstanceId == null)
                throw new System.NullReferenceException("InstanceId can not be null or empty");

            await Send(actionableMessage, actionableMessagesTestEnvironmentEnabled);
        }

        /// <summary>
        /// Send Actionable Message
        /// </summary>
        public virtual async Task<bool> Send(ActionableMessage actionableMessage, bool actionableMessagesTestEnvironmentEnabled)
        {
            // Send posts the indented JSON to /api/actionablemessages/. A non-success status
            // throws from EnsureSuccessStatusCode, so true is the only value returned.
            var client = new HttpClient();
            HttpResponseMessage response = null;
            try
            {
                var environmentHelper = new EnvironmentHelper();

                var environmentBaseAddress = environmentHelper.GetEnvironmentBaseAddress(actionableMessagesTestEnvironmentEnabled);

                client.BaseAddress = new Uri(environmentBaseAddress);

                var apiContent = new StringContent(JsonConvert.SerializeObject(actionableMessage, Formatting.Indented), System.Text.Encoding.UTF8, "application/json");

                // Blocking on .Result means a transport failure arrives wrapped in an
                // AggregateException.
                response = client.PostAsync("/api/actionablemessages/", apiContent).Result;

                response.EnsureSuccessStatusCode();

                // The body is read and thrown away, and only the status code decides the outcome.
                await response.Content.ReadAsStringAsync();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The response is still null if the failure came before PostAsync completed, which
                // is why it is checked before disposal.
                if (response != null)
                    response.Dispose();
                client.Dispose();
            }
        }
    }
}
