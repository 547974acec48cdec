/*
 * Sends a version 0310 StUF-BG person query through a BeantwoordVraag310Client created on first
 * use via the base class's CreateClient. SendRequest uses the integral operation only when
 * NationalSearch is set and the vendor is PinkRoccade.
 */
using Dorneno.Integrations.StUF.BG.v0310;
using log4net;
using System;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class Stufbg310WebClient : StUFWebClientBase
    {
        #region Private members

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg310WebClient));

        private BeantwoordVraag310Client bgSynchroonclient;
        /// <summary>
        /// Created once per instance on first access and reused afterwards.
        /// </summary>
        private BeantwoordVraag310Client BgSynchroonclient => bgSynchroonclient ?? (bgSynchroonclient = CreateClient<BeantwoordVraag310Client, IBeantwoordVraag310>());

        #endregion Private members

        public async Task<npsLa01> SendRequest(npsLv01 request)
        {
            npsLa01 retVal = null;
            try
            {
                if (NationalSearch && Vendor == Vender.PinkRoccade)
                {
                    retVal = BgSynchroonclient.npsLv01Integraal(request);
                }
                else
                {

                    retVal = BgSynchroonclient.npsLv01(request);
                }
                Logger.Info("Response received successfully");
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers receive null instead of an
                // exception.
                Logger.Error("Exception occurred while sending request");
                Logger.ErrorFormat("Exception details={0}", ex);
            }
            return retVal;
        }
    }
}
