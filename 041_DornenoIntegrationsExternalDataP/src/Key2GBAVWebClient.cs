/*
 * Sends a GBA-V question over a SOAP binding client and returns the answer. The client is built on
 * first use through the base class's CreateClient and is reused afterwards. SendRequest returns
 * the vraagReturn part of the response. It returns null when the response is null or when any
 * exception occurs; such exceptions are logged rather than thrown, so callers must handle a null
 * answer.
 */
using Dorneno.Integrations.StUF.Key2GBAV;
using log4net;
using System;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{

    public class Key2GBAVWebClient : StUFWebClientBase
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Key2GBAVWebClient));
        private LrdPlusSoapBindingClient serviceClient;
        private LrdPlusSoapBindingClient ServiceClient
        {
            get
            {

                // Built on first access and reused for every later request from this instance.
                if (serviceClient == null)
                {
                    serviceClient = CreateClient<LrdPlusSoapBindingClient, LrdPlusSoapBinding>();
                }
                return serviceClient;
            }
        }

        /// <summary>
        /// Sends the request.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<Antwoord> SendRequest(Header header, Vraag request)
        {
            Logger.Debug("Key2GBAV.SendRequest:Start");

            Antwoord retValue = null;

            try
            {
                Logger.Info("Sending request to Key2GBAV to get citizen data");
                // Any exception from the call, including a faulted service call, is caught below,
                // leaving retValue null.
                var response = await ServiceClient.vraagAsync(header, request);
                if (response != null)
                {
                    retValue = response.vraagReturn;
                }
                Logger.Info("Response received successfully from Key2GBAV");

            }
            catch (Exception ex)
            {
                Logger.Error("Exception occurred while sending request to Key2GBAV.");
                Logger.ErrorFormat("Exception details={0}", ex);
            }
            Logger.Debug("Key2GBAV.SendRequest:End");

            return retValue;
        }



    }

}
