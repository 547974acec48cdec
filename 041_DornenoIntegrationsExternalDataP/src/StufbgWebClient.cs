/*
 * Sends a version 0204 StUF-BG question message and returns the synchronous answer, using a client
 * created once per instance through the base class's CreateClient. Unlike the 0310 client, the
 * integral operation is chosen by NationalSearch alone, with no vendor check.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.ExternalData.Provider0204;
using Dorneno.Integrations.StUF.BG.v0310;

using log4net;


namespace Dorneno.Integrations.ExternalData.Provider
{
    public class StufbgWebClient : StUFWebClientBase
    {
        #region Private members

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufbgWebClient));

        private BgSynchroon0204Client bgSynchroonclient;
        /// <summary>
        /// Created on first access and reused for later requests on this instance.
        /// </summary>
        private BgSynchroon0204Client BgSynchroonclient => bgSynchroonclient ?? (bgSynchroonclient = CreateClient<BgSynchroon0204Client, IBgSynchroon0204>());

        #endregion Private members

        public async Task<Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht> SendRequest(Dorneno.Integrations.StUF.BG.v0204.vraagBericht request)
        {
            Dorneno.Integrations.StUF.BG.v0204.synchroonAntwoordBericht retVal = null;
            try
            {
                Logger.InfoFormat("Sending request to get citizen data. NationalSearch={0}", NationalSearch);

                if (NationalSearch)
                {

                    retVal = BgSynchroonclient.beantwoordSynchroneVraagIntegraal(request);

                } else
                {

                    retVal = BgSynchroonclient.beantwoordSynchroneVraag(request);

                    

                }


                Logger.Info("Response received successfully");
            }
            catch (Exception ex)
            {
                // Errors are logged with full details and not rethrown, so a null return means the
                // request failed.
                Logger.Error("Exception occurred while sending request");
                Logger.ErrorFormat("Exception details={0}", ex);
            }
            return retVal;
        }



    }
}
