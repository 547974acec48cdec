/*
 * Exposes the asynchronous StUF ZKN receive operations as a WCF service. Each public operation
 * checks that its wrapper and inner message are present and decides whether the call came from
 * CMD. It then delegates to the protected base method of the same name, which validates the
 * request, sends it on the service bus and builds the Bv03 reply. Any exception, including the
 * missing-message business exception, goes to CommonUtility.HandleAsyncException together with the
 * control data when it could be read. If that handler returns instead of throwing, the operation
 * returns null.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using log4net;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    /// <summary>
    /// Compatibility mode is allowed so that, when hosting enables it, HttpContext.Current is
    /// available to IsRequestFromCMD. Without it, the null-conditional chains there yield null and
    /// the thumbprint comes from WebUtil.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public class OntvangAsynchroon : BaseOntvangAsynchroon, IOntvangAsynchroon
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(OntvangAsynchroon));
        /// <summary>
        /// Operation to handle Asynchronous Request from Case. 
        /// </summary>
        /// <param name="zakLk01Request">Asynchronous Receive Request that contains input</param>
        /// <returns>Asynchronous receive response. </returns>
        public Bv03Response zakLk01(ZAKLk01RequestWrapper zakLk01Request)
        {

            logger.Debug("zakLk01 : Starts");

            Bv03Response response = null;
            bool IsValid = false;


            try
            {
                if (zakLk01Request == null || zakLk01Request.zakLk01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }

                // This is set only after both null checks pass. The catch block therefore reads
                // stuurgegevens only when the inner message exists, and passes null otherwise.
                IsValid = true;

                var CMDRequest = IsRequestFromCMD(zakLk01Request.zakLk01.stuurgegevens);

                var objects = zakLk01Request.zakLk01.@object;



                // The arguments are the unwrapped array, parameters and control data, so this call
                // resolves to the protected base overload rather than back into this wrapper.
                response = zakLk01(objects, zakLk01Request.zakLk01.parameters, zakLk01Request.zakLk01.stuurgegevens, CMDRequest);

            }
            catch (Exception Ex)
            {
                // Both business and technical failures end here. In this path response stays null,
                // which is what is returned if the handler does not throw.
                CommonUtility.HandleAsyncException(Ex, IsValid ? zakLk01Request.zakLk01.stuurgegevens : null);
            }
            logger.Debug("zakLk01 : Ends");
            return response;
        }

        public Bv03Response edcLk01(EDCLk01RequestWrapper edcLk01Request)
        {
            logger.Debug("edcLk01 : Starts");

            Bv03Response response = null;
            bool IsValid = false;

            try
            {
                if (edcLk01Request == null || edcLk01Request.edcLk01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }

                IsValid = true;

                var CMDRequest = IsRequestFromCMD(edcLk01Request.edcLk01.stuurgegevens);
                var objects = edcLk01Request.edcLk01.@object;
                response = edcLk01(objects, edcLk01Request.edcLk01.parameters, edcLk01Request.edcLk01.stuurgegevens, CMDRequest);

            }
            catch (Exception Ex)
            {
                CommonUtility.HandleAsyncException(Ex, IsValid ? edcLk01Request.edcLk01.stuurgegevens : null);
            }
            logger.Debug("edcLk01 : Ends");
            return response;
        }

        /// <summary>
        /// Returns true in two cases. The first is a local call forwarded by JIA whose receiving
        /// organisation equals the configured customer id. The second is a call whose
        /// client-certificate thumbprint matches the CMD vendor's. A local call forwarded by API
        /// takes the thumbprint from the X-Arr-ClientCertThumbprint header. Every other call,
        /// including a JIA call with a different organisation, takes it from
        /// WebUtil.GetCertificateThumbPrint.
        /// </summary>
        private bool IsRequestFromCMD(BaseStuurgegevens Stuurgegevens)
        {
            // checking in header if request is coming from CMD.
            logger.Debug("checking if request is from CMD service");

            // Only the first ForwardedBy value is used. A missing header or a missing HttpContext
            // yields null, which matches neither JIA nor API.
            string forwardedBy = HttpContext.Current?.Request?.Headers?.GetValues("ForwardedBy")?.FirstOrDefault();
            logger.DebugFormat("forwardedBy {0} IsReqLocal : {1}", forwardedBy, HttpContext.Current?.Request?.IsLocal);
            if (HttpContext.Current?.Request?.IsLocal == true && forwardedBy == "JIA")
            {
                if (ConfigurationSettingManager?.Metadata?.CustomerId == Stuurgegevens?.ontvanger?.organisatie)
                {
                    logger.Debug("Skipping certificate validation as request is from JIA.");
                    return true;
                }
            }

            string CertificateThumbprint = string.Empty;

            if (HttpContext.Current?.Request?.IsLocal == true && forwardedBy == "API")
            {
                CertificateThumbprint = HttpContext.Current?.Request?.Headers?.GetValues("X-Arr-ClientCertThumbprint")?.FirstOrDefault();
            }
            else
            {
                CertificateThumbprint = WebUtil.GetCertificateThumbPrint();
            }

            // Without a thumbprint the vendor comparison cannot run, so the call counts as not
            // from CMD and sender/receiver validation stays on.
            if (string.IsNullOrEmpty(CertificateThumbprint))
            {
                logger.Debug("Certificate thumbprint is empty.");
                return false;
            }

            // The comparison ignores case, so a thumbprint "AB12" sent as "ab12" still matches.
            var isRequestFromCMD = string.Compare((CommonUtility.GetCMDVendor()).ClientCertificateThumbprint, CertificateThumbprint, true) == 0;
            logger.DebugFormat("is request from CMD : {0}", isRequestFromCMD);
            return isRequestFromCMD;
        }

        /// <summary>
        /// Operation to handle Asynchronous Request from TOP. 
        /// </summary>
        /// <param name="bv01Request">Asynchronous Receive Request that contains input</param>
        /// <returns>Asynchronous receive response. </returns>
        public Bv03Response Bv01(Bv01RequestWrapper bv01Request)
        {
            logger.Debug("Bv01 : Starts");

            Bv03Response response = null;
            bool IsValid = false;


            try
            {
                if (bv01Request == null || bv01Request.Bv01Bericht == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }

                IsValid = true;

                // Bv01 carries no object array, so the CMD decision uses the control data inside
                // the bericht itself.
                var CMDRequest = IsRequestFromCMD(bv01Request.Bv01Bericht.stuurgegevens);

                response = Bv01(bv01Request.Bv01Bericht, CMDRequest);

            }
            catch (Exception Ex)
            {
                CommonUtility.HandleAsyncException(Ex, IsValid ? bv01Request.Bv01Bericht.stuurgegevens : null);
            }
            logger.Debug("Bv01 : Ends");
            return response;
        }

        /// <summary>
        /// Operation to handle Async Request from TOP. 
        /// </summary>
        /// <param name="fo01Request">Asynchronous Receive Request that contains input</param>
        /// <returns>Asynchronous receive response. </returns>
        public Bv03Response Fo01(Fo01RequestWrapper fo01Request)
        {
            logger.Debug("Fo01 : Starts");

            Bv03Response response = null;
            bool IsValid = false;

            try
            {
                if (fo01Request == null || fo01Request.Fo01Bericht == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }

                IsValid = true;

                var CMDRequest = IsRequestFromCMD(fo01Request.Fo01Bericht.stuurgegevens);

                // Delegates to the base Fo01, which validates and sends the request and always
                // builds a reply. A null return therefore comes only from the catch path.
                response = Fo01(fo01Request.Fo01Bericht, CMDRequest);
            }
            catch (Exception Ex)
            {
                // As in the other operations, stuurgegevens is passed only when the null checks
                // succeeded.
                CommonUtility.HandleAsyncException(Ex, IsValid ? fo01Request.Fo01Bericht.stuurgegevens : null);
            }
            logger.Debug("Fo01 : Ends");
            return response;
        }


    }
}
