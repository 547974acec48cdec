/*
 * Uploads an Instance's email credentials to the Actionable Messages service as a JSON PUT to
 * /api/emailCredentials. The flag chooses the test or production base address.
 */
using Dorneno.ActionableMessages.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace Dorneno.ActionableMessages.Client
{
    public class EmailCredentialsHelper
    {
        /// <summary>
        /// Sets the process-wide protocol to TLS 1.2 only, which affects every later connection in
        /// the process.
        /// </summary>
        public EmailCredentialsHelper()
        {
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Returns true only on a success status. Any other status, or a transport failure, throws,
        /// so callers never get false.
        /// </summary>
        public virtual bool AddEmailCredentials(Instance instance, bool actionableMessagesTestEnvironmentEnabled)
        {

            var client = new HttpClient();

            try
            {
                var environmentHelper = new EnvironmentHelper();

                var environmentBaseAddress = environmentHelper.GetEnvironmentBaseAddress(actionableMessagesTestEnvironmentEnabled);

                client.BaseAddress = new Uri(environmentBaseAddress);

                var htmlContent = new StringContent(JsonConvert.SerializeObject(instance, Formatting.Indented), System.Text.Encoding.UTF8, "application/json");

                // The using block disposes the response even when EnsureSuccessStatusCode throws,
                // and finally disposes the client.
                using (var response = client.PutAsync("/api/emailCredentials", htmlContent).Result)
                {
                    response.EnsureSuccessStatusCode();
                    return true;
                }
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
