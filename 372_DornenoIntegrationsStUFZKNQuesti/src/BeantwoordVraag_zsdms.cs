/*
 * Serves the same case, document and decision queries in two request shapes. Some methods take the
 * ZAKLv01 or EDCLV01 request wrappers and return the inherited wrapper replies. Others take
 * per-operation request types and copy the reply into per-operation response types. Case queries
 * go through the inherited zakLv01 with a query scope chosen per operation, document reads go
 * through edcLv01, and decision details go through a private bslv01 that repeats the send-and-wait
 * pattern for BSLLV01 messages. MapCaseDetails converts generic case answers into the typed answer
 * classes with AutoMapper. Each entry point's exceptions reach CommonUtility.HandleSyncException,
 * either in its own catch or in the private zakLv01 helper.
 */
using AutoMapper;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    
    [Apm.ElasticApmWcfParameterInspector]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class BeantwoordVraag_zsdms : BaseBeantwoordVraag, IBeantwoordVraag_zsdms, IBeantwoordVraag_zds0120
    {
        #region Private Members
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BeantwoordVraag_zsdms));
        #endregion

        public ZAKLA01ResponseWrapper geefZaakdetails_Lv01(ZAKLv01RequestWrapper zakLv01Request)
        {
            Logger.Debug("geefZaakdetails_Lv01 : Starts");

            // The Lv01 status and document-list variants use this same helper, each of them
            // with its own query scope.
            ZAKLA01ResponseWrapper response = zakLv01(zakLv01Request);

            Logger.Debug("geefZaakdetails_Lv01 : End");

            return response;
        }

        public ZAKLA01ResponseWrapper geefZaakstatus_Lv01(ZAKLv01RequestWrapper zakLv01Request)
        {
            Logger.Debug("geefZaakstatus_Lv01 : Starts");

            ZAKLA01ResponseWrapper response = zakLv01(zakLv01Request, QueryScope.CaseState);

            Logger.Debug("geefZaakstatus_Lv01 : End");

            return response;
        }

        public ZAKLA01ResponseWrapper geefLijstZaakdocumenten_Lv01(ZAKLv01RequestWrapper zakLv01Request)
        {
            Logger.Debug("geefLijstZaakdocumenten_Lv01 : Starts");

            ZAKLA01ResponseWrapper response = zakLv01(zakLv01Request, QueryScope.CaseDocuments);

            Logger.Debug("geefLijstZaakdocumenten_Lv01 : End");

            return response;
        }

        public EDCLA01ResponseWrapper geefZaakdocumentLezen_Lv01(EDCLV01RequestWrapper edcLv01Request)
        {
            EDCLA01ResponseWrapper response = null;
            bool bRequestStarted = false;
            Logger.Debug("geefZaakdocumentLezen_Lv01 : Starts");

            try
            {
                // All three checks share one condition, so a missing scope gives BE120008 here,
                // while the BeantwoordVraag service gives BE120102.
                if(edcLv01Request == null || edcLv01Request.edcLv01 == null || edcLv01Request.edcLv01.scope == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                response = edcLv01(edcLv01Request.edcLv01.gelijk, edcLv01Request.edcLv01.parameters, edcLv01Request.edcLv01.scope.@object, edcLv01Request.edcLv01.stuurgegevens);
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? edcLv01Request.edcLv01.stuurgegevens : null);
            }

            Logger.Debug("geefZaakdocumentLezen_Lv01 : End");

            return response;
        }

        /// <summary>
        /// Defaults to CaseDetails, the scope that geefZaakdetails_Lv01 asks for.
        /// </summary>
        private ZAKLA01ResponseWrapper zakLv01(ZAKLv01RequestWrapper zakLv01Request)
        {
            return zakLv01(zakLv01Request, QueryScope.CaseDetails);
        }

        /// <summary>
        /// Validates the wrapper and calls the inherited five-argument zakLv01, which overload
        /// resolution picks by its argument list. A missing message and a missing scope both throw
        /// BE120008 here. The thrown exception goes to HandleSyncException, which gets
        /// stuurgegevens only after both checks have passed.
        /// </summary>
        private ZAKLA01ResponseWrapper zakLv01(ZAKLv01RequestWrapper zakLv01Request, QueryScope queryScope)
        {
            ZAKLA01ResponseWrapper response = null;

            bool bRequestStarted = false;

            try
            {
                if (zakLv01Request == null || zakLv01Request.zakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                if (zakLv01Request.zakLv01.scope == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                response = zakLv01(zakLv01Request.zakLv01.gelijk, zakLv01Request.zakLv01.parameters, zakLv01Request.zakLv01.scope.@object, zakLv01Request.zakLv01.stuurgegevens, queryScope);
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? zakLv01Request.zakLv01.stuurgegevens : null);
            }

            return response;
        }

        /// <summary>
        /// Validates only the request and its inner message. gelijk, parameters and stuurgegevens
        /// are passed unchanged to bslv01, whose reply already has this method's response type.
        /// </summary>
        public geefBesluitdetails_BslLv01Response geefBesluitdetails_BslLv01(geefBesluitdetails_BslLv01Request request)
        {
            Logger.Debug("geefBesluitdetails_BslLv01 : Starts");

            bool bRequestStarted = false;

            geefBesluitdetails_BslLv01Response response = null;
            try
            {
                if (request == null || request.geefBesluitdetails_BslLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                GeefBesluitdetailsBSLLv01 GeefBesluitdetails_BslLv01 = request.geefBesluitdetails_BslLv01;
                response = bslv01(GeefBesluitdetails_BslLv01.gelijk, request.geefBesluitdetails_BslLv01.parameters, GeefBesluitdetails_BslLv01.stuurgegevens);
                // This end log sits inside the try, so it is skipped whenever an exception is
                // handled.
                Logger.Debug("geefBesluitdetails_BslLv01 : End");
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefBesluitdetails_BslLv01.stuurgegevens : null);
            }

            return response;
        }

        /// <summary>
        /// Answers a decision-list query as a case query with QueryScope.CaseStateAndResult. It
        /// then copies stuurgegevens, parameters and the mapped answers into the list response.
        /// </summary>
        public geefLijstBesluiten_ZakLv01Response geefLijstBesluiten_ZakLv01(geefLijstBesluiten_ZakLv01Request request)
        {
            Logger.Debug("geefLijstBesluiten_ZakLv01 : Starts");
            geefLijstBesluiten_ZakLv01Response response = null;

            bool bRequestStarted = false;

            try
            {
                if (request == null || request.geefLijstBesluiten_ZakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                GeefLijstBesluitenZAKLv01 zakLv01Input = request.geefLijstBesluiten_ZakLv01;
                
                // Timeouts and agent business exceptions are thrown from this call straight to the
                // catch, which skips building the response.
                ZAKLA01ResponseWrapper zakLv01Response = zakLv01(zakLv01Input.gelijk, zakLv01Input.parameters, zakLv01Input.scope.@object, zakLv01Input.stuurgegevens, QueryScope.CaseStateAndResult);

                response = new geefLijstBesluiten_ZakLv01Response();
                response.geefLijstBesluiten_ZakLa01 = new GeefLijstBesluitenZAKLa01();
                response.geefLijstBesluiten_ZakLa01.stuurgegevens = zakLv01Response.zakLa01.stuurgegevens;
                response.geefLijstBesluiten_ZakLa01.parameters = zakLv01Response.zakLa01.parameters;
                // antwoord becomes null, not an empty array, when the case reply has no answers,
                // because that is how MapCaseDetails handles empty input.
                response.geefLijstBesluiten_ZakLa01.antwoord = MapCaseDetails<GeefLijstBesluitenZAKantwoord>(zakLv01Response.zakLa01.antwoord);
            }
            catch (Exception e)
            {
               CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefLijstBesluiten_ZakLv01.stuurgegevens : null);
            }

            Logger.Debug("geefLijstBesluiten_ZakLv01 : End");
            return response;
        }

        /// <summary>
        /// Same shape as geefLijstBesluiten_ZakLv01, but it asks with QueryScope.CaseDocuments and
        /// maps the answers to GeefLijstZaakDocumentenZAKantwoord.
        /// </summary>
        public geefLijstZaakdocumenten_Lv01Response0120 geefLijstZaakdocumenten_Lv01(geefLijstZaakdocumenten_Lv01Request0120 request)
        {
            Logger.Debug("geefLijstZaakdocumenten_Lv01_zds0120 : Starts");
            geefLijstZaakdocumenten_Lv01Response0120 response = null;
            bool bRequestStarted = false;

            try
            {
                if (request == null || request.geefLijstZaakdocumenten_ZakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                GeefLijstZaakDocumentenZAKLv01 zakLv01Input = request.geefLijstZaakdocumenten_ZakLv01;
                
                ZAKLA01ResponseWrapper zakLv01Response = zakLv01(zakLv01Input.gelijk, zakLv01Input.parameters, zakLv01Input.scope.@object, zakLv01Input.stuurgegevens, QueryScope.CaseDocuments);

                response = new geefLijstZaakdocumenten_Lv01Response0120();
                response.geefLijstZaakdocumenten_ZakLa01 = new GeefLijstZaakDocumentenZAKLa01();
                response.geefLijstZaakdocumenten_ZakLa01.stuurgegevens = zakLv01Response.zakLa01.stuurgegevens;
                response.geefLijstZaakdocumenten_ZakLa01.parameters = zakLv01Response.zakLa01.parameters;
                response.geefLijstZaakdocumenten_ZakLa01.antwoord = MapCaseDetails<GeefLijstZaakDocumentenZAKantwoord>(zakLv01Response.zakLa01.antwoord);
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefLijstZaakdocumenten_ZakLv01.stuurgegevens : null);
            }

            Logger.Debug("geefLijstZaakdocumenten_Lv01_zds0120 : End");
            return response;
        }

        /// <summary>
        /// The CaseDetails counterpart of the other per-operation case queries. As in
        /// geefBesluitdetails_BslLv01, its end log is inside the try and is skipped on failure.
        /// </summary>
        public geefZaakdetails_Lv01Response0120 geefZaakdetails_Lv01(geefZaakdetails_Lv01Request0120 request)
        {
            Logger.Debug("geefZaakdetails_Lv01_zds0120 : Starts");
            bool bRequestStarted = false;
            

            geefZaakdetails_Lv01Response0120 response = null;
            try
            {
                if (request == null || request.geefZaakdetails_ZakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                GeefZaakDetailsZAKLv01 zakLv01Input = request.geefZaakdetails_ZakLv01;
                
                ZAKLA01ResponseWrapper zakLv01Response = zakLv01(zakLv01Input.gelijk, zakLv01Input.parameters, zakLv01Input.scope.@object, zakLv01Input.stuurgegevens, QueryScope.CaseDetails);
                
                response = new geefZaakdetails_Lv01Response0120();
                response.geefZaakdetails_ZakLa01 = new GeefZaakDetailsZAKLa01();
                response.geefZaakdetails_ZakLa01.stuurgegevens = zakLv01Response.zakLa01.stuurgegevens;
                response.geefZaakdetails_ZakLa01.parameters = zakLv01Response.zakLa01.parameters;
                response.geefZaakdetails_ZakLa01.antwoord = MapCaseDetails<GeefZaakDetailsZAKantwoord>(zakLv01Response.zakLa01.antwoord);

                Logger.Debug("geefZaakdetails_Lv01_zds0120 : End");
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefZaakdetails_ZakLv01.stuurgegevens : null);
            }
            return response;
        }

        /// <summary>
        /// Reads one document through the inherited edcLv01, which has already loaded the temp file
        /// bytes into the first answer's inhoud. Only that first answer is mapped into the response
        /// object.
        /// </summary>
        public geefZaakdocumentLezen_Lv01Response0120 geefZaakdocumentLezen_Lv01(geefZaakdocumentLezen_Lv01Request0120 request)
        {
            Logger.Debug("geefZaakdocumentLezen_Lv01_zds0120 : Starts");

            geefZaakdocumentLezen_Lv01Response0120 response = null;
            bool bRequestStarted = false;

            try
            {
                // scope is part of this single check, so a missing scope also gives BE120008.
                if (request == null || request.geefZaakdocumentLezen_EdcLv01 == null || request.geefZaakdocumentLezen_EdcLv01.scope == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }

                bRequestStarted = true;

                GeefZaakdocumentLezenEDCLv01 edcLv01Input = request.geefZaakdocumentLezen_EdcLv01;

                EDCLA01ResponseWrapper edcLv01Response = edcLv01(edcLv01Input.gelijk, edcLv01Input.parameters, edcLv01Input.scope.@object, edcLv01Input.stuurgegevens);
                
                response = new geefZaakdocumentLezen_Lv01Response0120();
                response.geefZaakdocumentLezen_EdcLa01 = new GeefZaakdocumentLezenEDCLa01();
                response.geefZaakdocumentLezen_EdcLa01.stuurgegevens = edcLv01Response.edcLa01.stuurgegevens;
                response.geefZaakdocumentLezen_EdcLa01.parameters = edcLv01Response.edcLa01.parameters;
                // With no answers, the response keeps stuurgegevens and parameters but gets no
                // antwoord. With three answers, only antwoord[0] is returned.
                if(edcLv01Response.edcLa01.antwoord != null && edcLv01Response.edcLa01.antwoord.Length > 0)
                {
                    GeefZaakdocumentLezenEDCantwoord output = Mapper.Map<EDCantwoord,GeefZaakdocumentLezenEDCantwoord>(edcLv01Response.edcLa01.antwoord[0]);
                    // Restores a null extraElementen after mapping, the same rule MapCaseDetails
                    // applies to case answers.
                    if (edcLv01Response.edcLa01.antwoord[0].extraElementen == null)
                        output.extraElementen = null;
                    response.geefZaakdocumentLezen_EdcLa01.antwoord = new GeefZaakdocumentLezenEDCLa01Antwoord()
                    {
                        @object = output
                    };
                }
                
                
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefZaakdocumentLezen_EdcLv01.stuurgegevens : null);
            }

            Logger.Debug("geefZaakdocumentLezen_Lv01_zds0120 : End");
            return response;
        }

        /// <summary>
        /// Status query: it asks with QueryScope.CaseState and maps the answers to
        /// GeefZaakStatusZAKantwoord.
        /// </summary>
        public geefZaakstatus_Lv01Response0120 geefZaakstatus_Lv01(geefZaakstatus_Lv01Request0120 request)
        {
            Logger.Debug("geefZaakstatus_Lv01_zds0120 : Starts");
            bool bRequestStarted = false;

            geefZaakstatus_Lv01Response0120 response = null;
            try
            {
                if (request == null || request.geefZaakstatus_ZakLv01 == null)
                {
                    throw new StUFZKNBusinessException("BE120008");
                }
                bRequestStarted = true;

                GeefZaakStatusZAKLv01 zakLv01Input = request.geefZaakstatus_ZakLv01;
               
                ZAKLA01ResponseWrapper zakLv01Response = zakLv01(zakLv01Input.gelijk, zakLv01Input.parameters, zakLv01Input.scope.@object, zakLv01Input.stuurgegevens, QueryScope.CaseState);

                response = new geefZaakstatus_Lv01Response0120();
                response.geefZaakstatus_ZakLa01 = new GeefZaakStatusZAKLa01();
                response.geefZaakstatus_ZakLa01.stuurgegevens = zakLv01Response.zakLa01.stuurgegevens;
                response.geefZaakstatus_ZakLa01.parameters = zakLv01Response.zakLa01.parameters;
                response.geefZaakstatus_ZakLa01.antwoord = MapCaseDetails<GeefZaakStatusZAKantwoord>(zakLv01Response.zakLa01.antwoord);
            }
            catch (Exception e)
            {
                CommonUtility.HandleSyncException(e, bRequestStarted ? request.geefZaakstatus_ZakLv01.stuurgegevens : null);
            }

            Logger.Debug("geefZaakstatus_Lv01_zds0120 : End");

            return response;
        }


        /// <summary>
        /// Repeats the base class's send-and-wait round trip for a decision query. It uses a fresh
        /// correlation id, a blocking send, and WaitForResponse on BSLLA01Response, and it throws
        /// timeouts and business exceptions as Fo02Bericht faults. Unlike zakLv01, it takes no
        /// scope or query scope.
        /// </summary>
        private geefBesluitdetails_BslLv01Response bslv01(BSLbasis gelijk, ParametersVraag parameters, StuurgegevensLv01 stuurgegevens)
        {
            Logger.Debug("bslv01 : Starts");

            geefBesluitdetails_BslLv01Response response = null;

            //Create BslLv01 message and send it to Service Bus for asynchronous message processing.
            BSLLV01Request bslLv01Request = new BSLLV01Request();
            string referentieNummer = StufUtil.GetReferentienummer(stuurgegevens);
            Logger.DebugFormat("referentienummer is {0}\n", referentieNummer);           

            // WaitForResponse matches the BSLLA01 reply on this id. A reply of any other type
            // leaves response null.
            bslLv01Request.CorrelationId = CommonUtility.GetCorrelationId();
            Logger.DebugFormat("CorrelationId is {0}\n", bslLv01Request.CorrelationId);

            bslLv01Request.gelijk = gelijk;
            bslLv01Request.parameters = parameters;
            bslLv01Request.stuurgegevens = stuurgegevens;

            ServiceBus.Send(bslLv01Request).GetAwaiter().GetResult();

            //Wait for response.
            BaseMessage baseMessage = ResponseHandler.WaitForResponse<BSLLA01Response>(bslLv01Request.CorrelationId);
            //When request is timed out
            if (baseMessage == null)
            {
                // The inherited CreateTimeoutException returns the fault, and this throw raises
                // it.
                throw CreateTimeoutException(stuurgegevens);
            }
            else if(baseMessage is BSLLA01Response)
            {
                BSLLA01Response bslLa01Response = (BSLLA01Response)baseMessage as BSLLA01Response;
                Logger.DebugFormat("CorrelationID is {0}\n", bslLa01Response.CorrelationId);

                response = new geefBesluitdetails_BslLv01Response()
                {
                    geefBesluitdetails_BslLa01 = bslLa01Response.bslLa01
                };
            }
            else if(baseMessage is BusinessExceptionMessage)
            {
                //When Agent sent business exception
                throw StufUtil.CreateFo02BerichtException(baseMessage as BusinessExceptionMessage, stuurgegevens);
            }
            Logger.Debug("bslv01 : End");

            return response;
        }

        /// <summary>
        /// Maps each generic case answer to T with the static AutoMapper Mapper and keeps the input
        /// order, so answer i becomes element i. The ZAKbasis constraint gives access to
        /// extraElementen, and new() lets the output type be constructed.
        /// </summary>
        private T[] MapCaseDetails<T>(ZAKantwoord[] zakAntwoords) where T : ZAKbasis, new()
        {
            List<T> outputItems = new List<T>();
            if (zakAntwoords != null)
            {
                foreach (ZAKantwoord zakAntwoord in zakAntwoords)
                {
                    T outputItem = Mapper.Map<ZAKantwoord, T>(zakAntwoord);
                    // A null extraElementen on the source is forced back to null on the target,
                    // whatever the mapping produced for it.
                    if (zakAntwoord.extraElementen == null)
                        outputItem.extraElementen = null;
                    outputItems.Add(outputItem);
                }
            }
            // Null or empty input gives null rather than an empty array. For example, zero answers
            // yield null and two answers yield a two-element array.
            return outputItems.Any() ? outputItems.ToArray() : null;
        }
    }
}
