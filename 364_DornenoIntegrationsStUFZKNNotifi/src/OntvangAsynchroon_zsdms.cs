/*
 * Implements both the ZKN 0310 and the ZDS 0120 asynchronous receive contracts on one WCF service.
 * Each operation first checks that the request and its inner message part exist. Case and document
 * messages then pass their object, parameters and stuurgegevens to the four-argument zakLk01 or
 * edcLk01 overloads. Besluit messages are instead copied into a bus message, validated, sent and
 * answered with a Bv03 built from the incoming stuurgegevens. Every failure goes to
 * CommonUtility.HandleAsyncException, and the ZDS 0120 operations run inside a Transaction scope
 * named after the operation.
 */
using System;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZDS.v0120;
using System.ServiceModel;

using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Apm;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.Base.Messages;

using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;

using Dorneno.Integrations.StUFZKN.StUFValidator;
using Dorneno.Integrations.Models;
using System.ServiceModel.Activation;

using Dorneno.Integrations.Messaging.ResponseHandler;
using log4net;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    /// <summary>
    /// The behavior namespace matches the contract namespace. With the Allowed requirement mode,
    /// the service runs whether or not the host enables ASP.NET compatibility.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OntvangAsynchroon_zsdms : BaseOntvangAsynchroon, IOntvangAsynchroon_zsdms, IOntvangAsynchroon_zds0120
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(OntvangAsynchroon_zsdms));
        private const int MAX_WAIT_PERIOD = 90000;
        private const int WAIT_INTERVAL = 1000;

        #region IOntvangAsynchroon_zsdms Members
        /// <summary>
        /// The five ZKN 0310 operations differ only in their debug text. Case messages
        /// (actualiseer, creeer, update) all go to the private zakLk01 wrapper method, and document
        /// messages go to edcLk01, so the operation name itself is not passed on. These operations
        /// open no Transaction, unlike their ZDS 0120 overloads.
        /// </summary>
        public Bv03Response actualiseerZaakstatus_Lk01(ZAKLk01RequestWrapper zakLk01Request)
        {
            logger.Debug("actualiseerZaakstatus_Lk01 : Starts");

            Bv03Response retVal = zakLk01(zakLk01Request);
            logger.Debug("actualiseerZaakstatus_Lk01 : Ends");
            return retVal;
        }

        public Bv03Response creeerZaak_Lk01(ZAKLk01RequestWrapper zakLk01Request)
        {
            logger.Debug("creeerZaak_Lk01 : Starts");
            Bv03Response retVal = zakLk01(zakLk01Request);
            logger.Debug("creeerZaak_Lk01 : Ends");
            return retVal;
        }

        public Bv03Response updateZaak_Lk01(ZAKLk01RequestWrapper zakLk01Request)
        {
            logger.Debug("updateZaak_Lk01 : Starts");

            Bv03Response retVal = zakLk01(zakLk01Request);
            logger.Debug("updateZaak_Lk01 : Ends");
            return retVal;
        }

        public Bv03Response voegZaakdocumentToe_Lk01(EDCLk01RequestWrapper edcLk01Request)
        {
            logger.Debug("voegZaakdocumentToe_Lk01 : Starts");
            Bv03Response retVal = edcLk01(edcLk01Request);
            logger.Debug("voegZaakdocumentToe_Lk01 : Ends");
            return retVal;
        }

        public Bv03Response maakZaakdocument_Lk01(EDCLk01RequestWrapper edcLk01Request)
        {
            logger.Debug("maakZaakdocument_Lk01 : Starts");
            Bv03Response retVal = edcLk01(edcLk01Request);
            logger.Debug("maakZaakdocument_Lk01 : Ends");
            return retVal;
        }

        /// <summary>
        /// Unwraps the ZKN 0310 envelope and calls the four-argument zakLk01 with false as the last
        /// argument. isCallbackRequest turns true only after the null check, so the catch passes
        /// stuurgegevens only when zakLk01Request.zakLk01 is known to be non-null. A missing
        /// request therefore reaches HandleAsyncException with null instead of raising a
        /// NullReferenceException inside the catch.
        /// </summary>
        private Bv03Response zakLk01(ZAKLk01RequestWrapper zakLk01Request)
        {
            Bv03Response bvResponse = null;
            bool isCallbackRequest = false;
            try
            {
                ZAKLK01Request response = new ZAKLK01Request();

                // For example, a body element that did not bind leaves zakLk01 null, and the
                // method reports business code BE120008.
                if (zakLk01Request == null || zakLk01Request.zakLk01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                isCallbackRequest = true;

                var objectzaken = zakLk01Request.zakLk01.@object;

                //Call common zaklk01 method
                bvResponse = zakLk01(objectzaken, zakLk01Request.zakLk01.parameters, zakLk01Request.zakLk01.stuurgegevens, false);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleAsyncException(ex, isCallbackRequest ? zakLk01Request.zakLk01.stuurgegevens : null);
            }

            // This is still null when an exception was caught and HandleAsyncException returned
            // normally.
            return bvResponse;
        }

        /// <summary>
        /// Works like the private zakLk01 method, but reads the edcLk01 part and calls the
        /// four-argument edcLk01 overload.
        /// </summary>
        private Bv03Response edcLk01(EDCLk01RequestWrapper edcLk01Request)
        {
            Bv03Response bvResponse = null;
            bool isCallbackRequest = false;
            try
            {
                if (edcLk01Request == null || edcLk01Request.edcLk01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                isCallbackRequest = true;

                var objectzaken = edcLk01Request.edcLk01.@object;

                //Call common edcLk01 method
                bvResponse = edcLk01(objectzaken, edcLk01Request.edcLk01.parameters, edcLk01Request.edcLk01.stuurgegevens, false);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleAsyncException(ex, isCallbackRequest ? edcLk01Request.edcLk01.stuurgegevens : null);
            }

            return bvResponse;
        }
        #endregion

        #region IOntvangAsynchroon_zds0120
        /// <summary>
        /// WCF reaches this overload through IOntvangAsynchroon_zds0120, because it takes the
        /// zds0120 request type. It runs the same null check and zakLk01 call as the ZKN 0310 path,
        /// but inside a Transaction labelled with the operation name and "zakLk01".
        /// </summary>
        public Bv03Response actualiseerZaakstatus_Lk01(actualiseerZaakstatus_Lk01Request request)
        {
            // The using block disposes the Transaction on every exit: the return inside it, and
            // any exception thrown out of the catch.
            using (new Transaction("actualiseerZaakstatus_Lk01", "zakLk01"))
            {
                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.actualiseerZaakstatus_ZakLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var az = request.actualiseerZaakstatus_ZakLk01;

                    var objectzaken = az.@object;

                    //Call common zaklk01 method
                    bvResponse = zakLk01(objectzaken, az.parameters, az.stuurgegevens, false);
                }
                catch (Exception ex)
                {
                    // If only the inner part is null, isCallbackRequest is still false, so null is
                    // passed and the missing part is never dereferenced.
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.actualiseerZaakstatus_ZakLk01.stuurgegevens : null);
                }

                return bvResponse;

            }//transaction
        }

        /// <summary>
        /// Follows the same flow as actualiseerZaakstatus_Lk01 but reads the creeerZaak_ZakLk01
        /// part. Both reach the same zakLk01 call.
        /// </summary>
        public Bv03Response creeerZaak_Lk01(creeerZaak_Lk01Request request)
        {
            using (new Transaction("creeerZaak_Lk01", "zakLk01"))
            {
                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.creeerZaak_ZakLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var cz = request.creeerZaak_ZakLk01;

                    var objectzaken = cz.@object;

                    //Call common zaklk01 method
                    bvResponse = zakLk01(objectzaken, cz.parameters, cz.stuurgegevens, false);
                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.creeerZaak_ZakLk01.stuurgegevens : null);
                }

                return bvResponse;

            }//transaction
        }

        public Bv03Response maakZaakdocument_Lk01(maakZaakdocument_Lk01Request request)
        {
            // The second Transaction argument here is "edcLk01" because this is a document
            // operation that calls edcLk01.
            using (new Transaction("maakZaakdocument_Lk01", "edcLk01"))
            {
                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.maakZaakdocument_EdcLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var maakzd = request.maakZaakdocument_EdcLk01;

                    var objectzaken = maakzd.@object;

                    //Call common edcLk01 method
                    bvResponse = edcLk01(objectzaken, maakzd.parameters, maakzd.stuurgegevens, false);

                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.maakZaakdocument_EdcLk01.stuurgegevens : null);
                }

                return bvResponse;

            }//transaction
        }





        #endregion

        /// <summary>
        /// Does not use the shared zakLk01/edcLk01 path. It copies the inbound message into an
        /// UpdateBesluitBSLRequest, validates it, puts it on the service bus, and only then
        /// acknowledges.
        /// </summary>
        public Bv03Response updateBesluit_BslLk01(updateBesluit_BslLk01Request request)
        {

            using (new Transaction("updateBesluit_BslLk01", "bslLk01"))
            {

                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.updateBesluit_BslLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;
                    
                    //Create UpdateBesluitBSLRequest
                    UpdateBesluitBSLRequest updateBesluitBSL = new UpdateBesluitBSLRequest();
                    // The correlation id comes from CommonUtility, not from the incoming
                    // stuurgegevens. Stuurgegevens, object and parameters are copied by reference
                    // from the request part.
                    updateBesluitBSL.CorrelationId = CommonUtility.GetCorrelationId();
                    updateBesluitBSL.stuurgegevens = request.updateBesluit_BslLk01.stuurgegevens;
                    updateBesluitBSL.@object = request.updateBesluit_BslLk01.@object;
                    updateBesluitBSL.parameters = request.updateBesluit_BslLk01.parameters;

                     //Validate UpdateBesluitBSLRequest
                     UpdateCaseDecisionValidator UpdateBesluitValidator = new UpdateCaseDecisionValidator(updateBesluitBSL);
                    // The validator needs the service's ConfigurationSettingManager before
                    // ValidateRequest runs. Because validation comes before the send, a request
                    // that fails it throws here and never reaches the bus.
                    UpdateBesluitValidator.ConfigurationSettingManager = this.ConfigurationSettingManager;
                    UpdateBesluitValidator.ValidateRequest();
                    
                    //Send UpdateBesluitBSLRequest message to serviceBus
                    ServiceBus.Send(updateBesluitBSL).GetAwaiter().GetResult();

                    // The Bv03 is created only after Send completes. GetAwaiter().GetResult()
                    // blocks the calling thread and rethrows a failed send's original exception
                    // into the catch, so a failed send produces no acknowledgement here.
                    bvResponse = new Bv03Response();
                    bvResponse.Bv03Bericht = StufUtil.GetBv03Bericht(request.updateBesluit_BslLk01.stuurgegevens);

                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.updateBesluit_BslLk01.stuurgegevens : null);
                }
                return bvResponse;

            }//transaction
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through
        /// IOntvangAsynchroon_zds0120. Its Transaction uses the operation name for both labels.
        /// Unlike updateBesluit_BslLk01, it copies only stuurgegevens and object into
        /// CreateBesluitBSLRequest, not parameters.
        /// </summary>
        Bv03Response IOntvangAsynchroon_zds0120.voegBesluitToe_Di01(voegBesluitToe_Di01Request request)
        {

            using (new Transaction("voegBesluitToe_Di01", "voegBesluitToe_Di01"))
            {
                logger.Debug("IVrijeBerichten_0120.voegBesluitToe_Di01 : Starts");

                bool isCallbackRequest = false;
                Bv03Response bvResponse = null;


                try
                {
                    if (request == null || request.voegBesluitToe_Di01 == null)
                    {
                        throw new StufBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    CreateBesluitBSLRequest createBesluitBSL = new CreateBesluitBSLRequest();
                    createBesluitBSL.CorrelationId = CommonUtility.GetCorrelationId();
                    createBesluitBSL.stuurgegevens = request.voegBesluitToe_Di01.stuurgegevens;
                    createBesluitBSL.@object = request.voegBesluitToe_Di01.@object;

                    //Validate CreateBesluitBSLRequest
                    CreateCaseDecisionValidator CreateBesluitValidator = new CreateCaseDecisionValidator(createBesluitBSL);
                    CreateBesluitValidator.ConfigurationSettingManager = this.ConfigurationSettingManager;
                    CreateBesluitValidator.ValidateRequest();

                    //Send CreateBesluitBSLRequest message to serviceBus
                    ServiceBus.Send(createBesluitBSL).GetAwaiter().GetResult();

                    // As in updateBesluit_BslLk01, the acknowledgement is created only once
                    // validation has passed and the bus send has finished.
                    bvResponse = new Bv03Response();
                    bvResponse.Bv03Bericht = StufUtil.GetBv03Bericht(request.voegBesluitToe_Di01.stuurgegevens);
                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.voegBesluitToe_Di01.stuurgegevens : null);
                }
                logger.Debug("IVrijeBerichten_0120.voegBesluitToe_Di01 : End");
                return bvResponse;
            }

        }

        /// <summary>
        /// Uses the same zakLk01 path as creeerZaak_Lk01 and actualiseerZaakstatus_Lk01. The three
        /// differ only in the request part they read and in the Transaction name.
        /// </summary>
        public Bv03Response updateZaak_Lk01(updateZaak_Lk01Request request)
        {
            using (new Transaction("updateZaak_Lk01", "zakLk01"))
            {
                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.updateZaak_ZakLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var uz = request.updateZaak_ZakLk01;

                    var objectzaken = uz.@object;

                    //Call common zaklk01 method
                    bvResponse = zakLk01(objectzaken, uz.parameters, uz.stuurgegevens, false);
                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.updateZaak_ZakLk01.stuurgegevens : null);
                }

                return bvResponse;

            }//transaction
        }

        /// <summary>
        /// The document counterpart of updateZaak_Lk01. It reads voegZaakdocumentToe_EdcLk01, calls
        /// edcLk01 and labels the Transaction "edcLk01".
        /// </summary>
        public Bv03Response voegZaakdocumentToe_Lk01(voegZaakdocumentToe_Lk01Request request)
        {
            using (new Transaction("voegZaakdocumentToe_Lk01", "edcLk01"))
            {
                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;
                try
                {
                    if (request == null || request.voegZaakdocumentToe_EdcLk01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var voegzd = request.voegZaakdocumentToe_EdcLk01;

                    var objectzaken = voegzd.@object;

                    //Call common edcLk01 method
                    bvResponse = edcLk01(objectzaken, voegzd.parameters, voegzd.stuurgegevens, false);

                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.voegZaakdocumentToe_EdcLk01.stuurgegevens : null);
                }

                return bvResponse;

            }//transaction
        }

        /// <summary>
        /// Forwards nothing. It logs the identificatie and antwoord values, acknowledges with a
        /// Bv03 derived from the incoming stuurgegevens, and marks the logged message status as
        /// ResponseSend.
        /// </summary>
        public Bv03Response overdragenZaak_Du01(overdragenZaak_Du01Request request)
        {
            using (new Transaction("overdragenZaak_Du01", "overdragenZaak_Du01"))
            {
                logger.Debug("overdragenZaak_Du01 : Starts");

                Bv03Response bvResponse = null;
                bool isCallbackRequest = false;

                try
                {
                    // The null-conditional test covers a null request and a null Du01 part in one
                    // expression, matching the two-part checks in the other operations.
                    if (request?.overdragenZaak_Du01 == null)
                    {
                        throw new StUFZKNBusinessException("BE120008");
                    }
                    isCallbackRequest = true;

                    var du = request.overdragenZaak_Du01;

                    logger.Debug($"Identificatie:'{du?.@object?.identificatie?.Value}', Antwoord:'{du?.@object?.antwoord?.Value}'");

                    var bv03 = StufUtil.GetBv03Bericht(du?.stuurgegevens);
                    bvResponse = new Bv03Response { Bv03Bericht = bv03 };
                    // This reads through Bv03Bericht.stuurgegevens, so any null along that chain
                    // throws into the catch before the status update.
                    logger.Debug($"BerichtCode:'{bvResponse.Bv03Bericht.stuurgegevens.berichtcode}'");

                    // The session id is read from log4net's LogicalThreadContext, and ?.ToString()
                    // passes null when no SessionId property is set. The status changes only after
                    // the Bv03 has been built.
                    StUFZKNMessageLogger.UpdateMessageStatus(LogicalThreadContext.Properties["SessionId"]?.ToString(), MessageStatus.ResponseSend, false);

                }
                catch (Exception ex)
                {
                    CommonUtility.HandleAsyncException(ex, isCallbackRequest ? request.overdragenZaak_Du01.stuurgegevens : null);
                }

                logger.Debug("overdragenZaak_Du01 : Ends");
                return bvResponse;

            }//transaction

        }
    }
}
