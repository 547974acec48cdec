/*
 * Implements StUF-ZKN identifier, check-out, check-in, cancel-checkout and unlink operations as a
 * WCF service for two message versions, v0100 and v0120. Each entry point first rejects a missing
 * request. It then passes the stuurgegevens and payload to a shared private Base method and wraps
 * the result in the version-specific response type. Failures go to
 * CommonUtility.HandleSyncException, which receives the request stuurgegevens only once they are
 * known to be reachable. Identifier requests are answered locally with a configured prefix plus a
 * formatted GUID, and a case may first be reserved through the entity service. Document operations
 * are sent on the ServiceBus and block until ResponseHandler returns the reply with the matching
 * correlation id.
 */
using VelviVia.Entities;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.StUF.ZDS.v0100;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.IdentificationService;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFValidator;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.StUFZKN.VrijeBerichtenService
{
    /// <summary>
    /// Allowed lets the WCF host run this service with or without ASP.NET compatibility mode; it
    /// does not require it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode =
      AspNetCompatibilityRequirementsMode.Allowed)]
    public class VrijeBerichten : IVrijeBerichten, IVrijeBerichten_0120
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(VrijeBerichten));
        /// <summary>
        /// Keys read by GenerateGuid on every call: IdFormat supplies the format string passed to
        /// Guid.ToString, and MunicipalityCode supplies the prefix placed before the GUID; "D" is
        /// used when IdFormat is not configured.
        /// </summary>
        private const string APPSET_MUNICIPALITYCODE = "MunicipalityCode";
        private const string APPSET_IDFORMAT = "IdFormat";
        private const string DEFAULT_IDFORMAT = "D";
        private IStufValidator stufValidator;
        /// <summary>
        /// Created on first read when nothing was assigned, so a substitute validator can be set
        /// before any operation runs; once created, the same instance is reused for every later
        /// call.
        /// </summary>
        public IStufValidator StufValidator
        {
            get { return stufValidator ?? (stufValidator = new StufValidator()); }
            set { stufValidator = value; }
        }
        public const string SETTING_CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        public const string SETTING_CONNECTPASSWORD = "ConnectPassword";
        public const string SETTING_CONNECTURL = "ConnectUrl";
        /// <summary>
        /// Names of the two extended properties that CreateCaseInDorneno may attach to a reserved
        /// case, holding the sender's organisation code and the vendor user name.
        /// </summary>
        public const string ORGANISATIONCODE = "OrganisationCode";
        public const string VISIBLEFOR = "VisibleFor";

        /// <summary>
        /// Builds a new entity-service client on each call from settings read through
        /// ConfigurationSettingManager, with the given user name set on them; a null ConnectUrl is
        /// replaced by an empty string before it is logged and handed to the factory.
        /// </summary>
        private IConnectEntityService GetEntityService(string userName)
        {
            var setting = EntityServiceSetting.GetSettingsInstance(ConfigurationSettingManager);
            setting.User = userName;
            if (setting.ConnectUrl == null)
                setting.ConnectUrl = string.Empty;
            Logger.DebugFormat("ConnectUrl ={0} ", setting.ConnectUrl);
            return ConnectEntityServiceFactory.Instance.Create(setting);
        }

        private IResponseHandler responseHandler;
        /// <summary>
        /// Built on first read from ResponseHandlerSettings taken from ConfigurationSettingManager
        /// at that moment and cached afterwards, so a replacement configuration manager must be
        /// assigned before the first document operation or the handler keeps the earlier settings.
        /// </summary>
        public IResponseHandler ResponseHandler
        {
            get { return responseHandler ?? (responseHandler = new Messaging.ResponseHandler.ResponseHandler(new ResponseHandlerSettings(ConfigurationSettingManager) as IResponseHandlerSettings)); }
            set { responseHandler = value; }
        }
        private IConfigurationSettingManager configurationSettingManager;
        /// <summary>
        /// Falls back to the static BootStraper.configurationSettingManager on first read; every
        /// configuration read in this class, including those by the lazy properties, validators,
        /// FileDownloader and GenerateGuid, goes through this property.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get { return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager); }
            set { configurationSettingManager = value; }
        }
        #region Request and Response
        /// <summary>
        /// v0100 contract entry. Every entry point here follows the same shape: null-check the
        /// wrapper and inner message, set stuurGegevensSuccess, delegate, then wrap. The flag lets
        /// the catch block pass the request stuurgegevens only after the wrapper and inner message
        /// are proven non-null, so building that argument cannot itself throw; before the check it
        /// passes null.
        /// </summary>
        GenereerDocumentIdentificatieDu02ResponseWrapper IVrijeBerichten.genereerDocumentIdentificatie_Di02(GenereerDocumentIdentificatieDi02RequestWrapper genereerDocumentIdentificatie_Di021)
        {
            Logger.Debug("IVrijeBerichten.genereerDocumentIdentificatie_Di02 : Starts");
            GenereerDocumentIdentificatieDu02ResponseWrapper genereerDocumentIdentificatieDu02ResponseWrapper = null;
            bool stuurGegevensSuccess = false;
            try
            {
                // Identifier operations raise a plain Exception for a missing request, while the
                // document operations below raise StufBusinessException with code BE120008.
                if (genereerDocumentIdentificatie_Di021 == null || genereerDocumentIdentificatie_Di021.genereerDocumentIdentificatie_Di02 == null)
                    throw new Exception("Provided GenereerDocumentIdentificatieDi02RequestWrapper object is null");

                stuurGegevensSuccess = true;
                var result = genereerDocumentIdentificatie_Di02Base(genereerDocumentIdentificatie_Di021.genereerDocumentIdentificatie_Di02.stuurgegevens);
                genereerDocumentIdentificatieDu02ResponseWrapper = new GenereerDocumentIdentificatieDu02ResponseWrapper
                {
                    genereerDocumentIdentificatie_Du02 = new StUF.ZDS.v0100.genereerDocumentIdentificatie_Du02
                    {
                        stuurgegevens = result.Stuurgegevens,
                        document = result.Document
                    }
                };
            }
            catch (Exception ex)
            {
                // If HandleSyncException returns instead of throwing, execution falls through and
                // the still-null wrapper is returned to the caller.
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? genereerDocumentIdentificatie_Di021.genereerDocumentIdentificatie_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten.genereerDocumentIdentificatie_Di02 : End");
            return genereerDocumentIdentificatieDu02ResponseWrapper;
        }
        /// <summary>
        /// v0120 counterpart of the method above: only the request and response types differ, and
        /// both map the same internal result from genereerDocumentIdentificatie_Di02Base.
        /// </summary>
        genereerDocumentIdentificatie_Di02Response IVrijeBerichten_0120.genereerDocumentIdentificatie_Di02(genereerDocumentIdentificatie_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.genereerDocumentIdentificatie_Di02 : Starts");
            genereerDocumentIdentificatie_Di02Response genereerDocumentIdentificatieDu02ResponseWrapper = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.genereerDocumentIdentificatie_Di02 == null)
                    throw new Exception("Provided genereerDocumentIdentificatie_Di02Request object is null");

                stuurGegevensSuccess = true;
                var result = genereerDocumentIdentificatie_Di02Base(request.genereerDocumentIdentificatie_Di02.stuurgegevens);
                genereerDocumentIdentificatieDu02ResponseWrapper = new genereerDocumentIdentificatie_Di02Response
                {
                    genereerDocumentIdentificatie_Du02 = new StUF.ZDS.v0120.genereerDocumentIdentificatie_Du02
                    {
                        stuurgegevens = result.Stuurgegevens,
                        document = result.Document
                    }
                };
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.genereerDocumentIdentificatie_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten_0120.genereerDocumentIdentificatie_Di02 : End");
            return genereerDocumentIdentificatieDu02ResponseWrapper;
        }
        #endregion
        #region Base
        /// <summary>
        /// Validates sender and receiver first, so an invalid request fails before an identifier is
        /// generated. The document identifier is the configured prefix plus a new GUID; apart from
        /// the message-log entry nothing is stored.
        /// </summary>
        private GenereerDocumentIdentificatie_Du02ResponseInternal genereerDocumentIdentificatie_Di02Base(Di02Stuurgegevensgdi stuurgegevens)
        {
            Logger.Debug("genereerDocumentIdentificatie_Di02Base : Starts");
            StufValidator.ValidateSenderReceiver(stuurgegevens, ConfigurationSettingManager);
            var documentID = GenerateGuid();

            GenereerDocumentIdentificatie_Du02ResponseInternal response = new GenereerDocumentIdentificatie_Du02ResponseInternal
            {
                Document = new EDCgdie()
                {
                    identificatie = new DocumentIdentificatier()
                    {
                        Value = documentID
                    }
                }
            };
            // Reply stuurgegevens are derived from the request's with berichtcode Bericht07, and
            // functie is then assigned the operation name on the prepared object.
            response.Stuurgegevens = StufUtil.PrepareStuurgegevens<Du02Stuurgegevensgdi>(stuurgegevens, Berichtcode.Bericht07, false);
            response.Stuurgegevens.functie = "genereerDocumentidentificatie";

            // The middle slot, which the case flow fills with the reserved case's Identifier, is
            // left empty because no case exists for a document identifier; the generated id goes
            // in the last slot.
            StUFZKNMessageLogger.UpdateMessageLogDetails(CommonUtility.GetCorrelationId(), "", documentID);
            Logger.Debug("genereerDocumentIdentificatie_Di02Base : End");
            return response;
        }

        /// <summary>
        /// v0100 case-identifier entry; it differs from the document-identifier entry only in the
        /// types used and in mapping result.Case to zaak.
        /// </summary>
        GenereerZaakIdentificatieDu02ResponseWrapper IVrijeBerichten.genereerZaakIdentificatie_Di02(GenereerZaakIdentificatieDi02RequestWrapper genereerZaakIdentificatie_Di021)
        {
            Logger.Debug("IVrijeBerichten.genereerZaakIdentificatie_Di02 : Starts");
            GenereerZaakIdentificatieDu02ResponseWrapper genereerZaakIdentificatieDu02ResponseWrapper = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (genereerZaakIdentificatie_Di021 == null || genereerZaakIdentificatie_Di021.genereerZaakIdentificatie_Di02 == null)
                    throw new Exception("Provided GenereerZaakIdentificatieDi02RequestWrapper is null");

                stuurGegevensSuccess = true;
                var result = genereerZaakIdentificatie_Di02Base(genereerZaakIdentificatie_Di021.genereerZaakIdentificatie_Di02.stuurgegevens);
                genereerZaakIdentificatieDu02ResponseWrapper = new GenereerZaakIdentificatieDu02ResponseWrapper
                {
                    genereerZaakIdentificatie_Du02 = new StUF.ZDS.v0100.genereerZaakIdentificatie_Du02
                    {
                        stuurgegevens = result.Stuurgegevens,
                        zaak = result.Case
                    }
                };
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? genereerZaakIdentificatie_Di021.genereerZaakIdentificatie_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten.genereerZaakIdentificatie_Di02 : End");
            return genereerZaakIdentificatieDu02ResponseWrapper;
        }
        /// <summary>
        /// v0120 counterpart; it shares genereerZaakIdentificatie_Di02Base, so a case reserved
        /// through either version is handled identically.
        /// </summary>
        genereerZaakIdentificatie_Di02Response IVrijeBerichten_0120.genereerZaakIdentificatie_Di02(genereerZaakIdentificatie_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.genereerZaakIdentificatie_Di02 : Starts");
            genereerZaakIdentificatie_Di02Response genereerZaakIdentificatieDu02ResponseWrapper = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.genereerZaakIdentificatie_Di02 == null)
                    throw new Exception("Provided genereerZaakIdentificatie_Di02Request is null");

                stuurGegevensSuccess = true;
                var result = genereerZaakIdentificatie_Di02Base(request.genereerZaakIdentificatie_Di02.stuurgegevens);
                genereerZaakIdentificatieDu02ResponseWrapper = new genereerZaakIdentificatie_Di02Response
                {
                    genereerZaakIdentificatie_Du02 = new StUF.ZDS.v0120.genereerZaakIdentificatie_Du02
                    {
                        stuurgegevens = result.Stuurgegevens,
                        zaak = result.Case
                    }
                };
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.genereerZaakIdentificatie_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten_0120.genereerZaakIdentificatie_Di02 : End");
            return genereerZaakIdentificatieDu02ResponseWrapper;
        }

        /// <summary>
        /// Generates a GUID-based case identifier and, when the sending application maps to a
        /// vendor with UseMarkAsCaseId, reserves a case and returns that case's Identifier instead.
        /// Example: with no matching vendor the reply carries prefix plus GUID; with a flagged
        /// vendor that GUID becomes the reserved case's ExternalId and the reply carries the
        /// Identifier the entity service assigned.
        /// </summary>
        private GenereerZaakIdentificatie_Du02ResponseInternal genereerZaakIdentificatie_Di02Base(Di02Stuurgegevensgzi stuurgegevens)
        {
            Logger.Debug("genereerZaakIdentificatie_Di02Base : Starts");
            Case createdCase = null;
            string caseID = string.Empty;
            // Validation and reply stuurgegevens come before the vendor lookup, so a rejected
            // sender never reaches case reservation.
            StufValidator.ValidateSenderReceiver(stuurgegevens, ConfigurationSettingManager);
            GenereerZaakIdentificatie_Du02ResponseInternal response = new GenereerZaakIdentificatie_Du02ResponseInternal
            {
                Stuurgegevens = StufUtil.PrepareStuurgegevens<Du02Stuurgegevensgzi>(stuurgegevens, Berichtcode.Bericht07, false)
            };
            response.Stuurgegevens.functie = "genereerZaakidentificatie";

            // Lookup is by the sender application; a null result is logged and then treated
            // exactly like a vendor without the UseMarkAsCaseId flag.
            var vendor = ConfigurationSettingManager.GetVendorByApplication(stuurgegevens.zender.applicatie);
            caseID = GenerateGuid();

            if (vendor == null)
                Logger.Debug("vendor not found");
            else
                Logger.DebugFormat("vendor.UseMarkAsCaseId={0}", vendor.UseMarkAsCaseId);

            if (vendor != null && vendor.UseMarkAsCaseId)
            {
                string userName = vendor.User;
                // Organisation code comes from zender.administratie and stays empty when zender is
                // absent, in which case CreateCaseInDorneno leaves out the OrganisationCode
                // property.
                string organisationCode = "";
                if (stuurgegevens != null && stuurgegevens.zender != null)
                    organisationCode = stuurgegevens.zender.administratie;

                // Any failure while creating the case propagates out of this method to the entry
                // point's catch, so no identifier is returned for that request.
                createdCase = CreateCaseInDorneno(userName, organisationCode, caseID);
                caseID = createdCase.Identifier; //Read the Case id created
            }

            response.Case = new ZAKgzie
            {
                identificatie = new ZaakIdentificatiee
                {
                    Value = caseID
                }
            };
            // Without a reserved case, a placeholder Case holding only the GUID as ExternalId
            // supplies the two values the message log needs, so both paths log the same way.
            if (createdCase == null)
                createdCase = new Case() { ExternalId = caseID };

            StUFZKNMessageLogger.UpdateMessageLogDetails(CommonUtility.GetCorrelationId(), createdCase.Identifier, createdCase.ExternalId);
            Logger.Debug("genereerZaakIdentificatie_Di02Base : End");
            return response;
        }

        /// <summary>
        /// v0100 check-out entry; a missing request raises BE120008. The reply maps the checked-out
        /// document, the reply stuurgegevens and the check-out id from the internal result.
        /// </summary>
        GeefZaakdocumentbewerken_Du02ResponseWrapper IVrijeBerichten.geefZaakdocumentbewerken_Di02(GeefZaakdocumentbewerken_Di02RequestWrapper request)
        {
            Logger.Debug("geefZaakdocumentbewerken_Di02:Starts");
            GeefZaakdocumentbewerken_Du02ResponseWrapper response = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.geefZaakdocumentbewerken_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                var result = geefZaakdocumentbewerken_Di02Base(request.geefZaakdocumentbewerken_Di02.stuurgegevens, request.geefZaakdocumentbewerken_Di02.edcLv01);

                response = new GeefZaakdocumentbewerken_Du02ResponseWrapper
                {
                    geefZaakdocumentbewerken_Du02 = new geefZaakdocumentbewerken_Du02
                    {
                        edcLa01 = result.Document,
                        stuurgegevens = result.Stuurgegevens,
                        parameters = new StUF.ZDS.v0100.Parameterszsdms
                        {
                            checkedOutId = result.Parameter.checkedOutId
                        }
                    }
                };
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.geefZaakdocumentbewerken_Di02.stuurgegevens : null);
            }
            Logger.Debug("geefZaakdocumentbewerken_Di02:End");
            return response;
        }
        /// <summary>
        /// v0120 check-out entry; note the request member is spelled geefZaakdocumentBewerken_Di02
        /// here, and the reply uses the v0120 Parameterszsdms type.
        /// </summary>
        geefZaakdocumentbewerken_Di02Response IVrijeBerichten_0120.geefZaakdocumentbewerken_Di02(geefZaakdocumentbewerken_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.geefZaakdocumentbewerken_Di02:Starts");
            geefZaakdocumentbewerken_Di02Response response = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.geefZaakdocumentBewerken_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                var result = geefZaakdocumentbewerken_Di02Base(request.geefZaakdocumentBewerken_Di02.stuurgegevens, request.geefZaakdocumentBewerken_Di02.edcLv01);

                response = new geefZaakdocumentbewerken_Di02Response
                {
                    geefZaakdocumentBewerken_Du02 = new StUF.ZDS.v0120.geefZaakdocumentBewerken_Du02
                    {
                        edcLa01 = result.Document,
                        parameters = new Dorneno.Integrations.StUF.ZDS.v0120.Parameterszsdms
                        {
                            checkedOutId = result.Parameter.checkedOutId
                        },
                        stuurgegevens = result.Stuurgegevens
                    }
                };
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.geefZaakdocumentBewerken_Di02.stuurgegevens : null);
            }
            return response;
        }

        /// <summary>
        /// Checks out a document: sends an EDCCheckOutRequest on the service bus, blocks on the
        /// reply with the same correlation id, and copies the content of the file named in the
        /// reply into the document before deleting that file. Returns null when the reply is
        /// neither a check-out response nor a business exception.
        /// </summary>
        private GeefZaakdocumentbewerken_Du02ResponseInternal geefZaakdocumentbewerken_Di02Base(Di02Stuurgegevensgzdb stuurgegevens, VraagEDC edcLv01)
        {
            Logger.Debug("geefZaakdocumentbewerken_Di02Base:Starts");
            string checkedOutDocFilePath = string.Empty;
            GeefZaakdocumentbewerken_Du02ResponseInternal response = null;
            try
            {
                EDCCheckOutRequest edcCheckOut_Request = new EDCCheckOutRequest();
                // The correlation id links the outgoing message to the reply awaited below; both
                // the send and the wait must use this same value.
                edcCheckOut_Request.CorrelationId = CommonUtility.GetCorrelationId();
                Logger.DebugFormat("CorrelationId is {0}\n", edcCheckOut_Request.CorrelationId);
                edcCheckOut_Request.stuurgegevens = stuurgegevens;
                edcCheckOut_Request.edcLv01 = edcLv01;

                // Blocks synchronously on the asynchronous send, so the request is on the bus
                // before waiting for its reply begins.
                ServiceBus.Send(edcCheckOut_Request).GetAwaiter().GetResult();

                // WaitForResponse returns a BaseMessage; the two as-casts below decide the
                // outcome, and the check-out response is tested first, so it wins if a reply
                // matches both.
                BaseMessage baseMessageresponse = this.ResponseHandler.WaitForResponse<EDCCheckOutResponse>(edcCheckOut_Request.CorrelationId);
                EDCCheckOutResponse edcCheckOut_Response = baseMessageresponse as EDCCheckOutResponse;
                BusinessExceptionMessage businessException = baseMessageresponse as BusinessExceptionMessage;
                if (edcCheckOut_Response != null)
                {
                    response = new GeefZaakdocumentbewerken_Du02ResponseInternal();
                    // Reply stuurgegevens are built new here instead of being derived from the
                    // request's, carrying only berichtcode Bericht07 and functie.
                    response.Stuurgegevens = new Du02Stuurgegevensgzdb();
                    response.Stuurgegevens.berichtcode = Berichtcode.Bericht07;
                    response.Stuurgegevens.functie = "geefZaakdocumentbewerken";
                    response.Parameter = new BaseParameterszsdms();
                    response.Parameter.checkedOutId = edcCheckOut_Response.CheckOutId;
                    response.Document = edcCheckOut_Response.EdcLa01;

                    // File content is loaded only when the document has an antwoord and the named
                    // file exists; otherwise the document is returned as the back end delivered
                    // it.
                    if (response.Document != null && response.Document.antwoord != null)
                    {
                        Logger.DebugFormat("File Path is {0}\n", edcCheckOut_Response.FilePath);
                        // The path is recorded before reading so the catch below can delete the
                        // file if ReadAllBytes or anything after it fails.
                        checkedOutDocFilePath = edcCheckOut_Response.FilePath;
                        if (System.IO.File.Exists(edcCheckOut_Response.FilePath))
                        {
                            // The whole file is read into memory as the document content, and the
                            // file is deleted only after a successful read.
                            response.Document.antwoord.@object.inhoud.Value = System.IO.File.ReadAllBytes(edcCheckOut_Response.FilePath);
                            //Delete file after reading
                            CommonUtility.DeleteFile(edcCheckOut_Response.FilePath);
                        }
                    }
                }
                else if (businessException != null)
                {
                    CommonUtility.DeleteFile(checkedOutDocFilePath);
                    // A back-end business exception is converted into a Fo02 exception built from
                    // the request stuurgegevens and thrown to the entry point, passing through the
                    // catch below.
                    throw Dorneno.Integrations.StUF.Extention.StufUtil.CreateFo02BerichtException(businessException, stuurgegevens);
                }
            }
            catch (Exception)
            {
                // Any failure passes the recorded path to DeleteFile and rethrows with throw; so
                // the original exception and stack trace reach the entry point.
                CommonUtility.DeleteFile(checkedOutDocFilePath);
                throw;
            }
            Logger.Debug("geefZaakdocumentbewerken_Di02Base:End");
            return response;
        }

        /// <summary>
        /// v0100 check-in entry. The response starts as an empty Bv02Response, which is returned if
        /// the request is missing and HandleSyncException does not throw; otherwise it is replaced
        /// by the base result, which may be null.
        /// </summary>
        Bv02Response IVrijeBerichten.updateZaakdocument_Di02(UpdateZaakdocument_Di02RequestWrapper updateZaakdocument_Di021)
        {
            Logger.Debug("updateZaakdocument_Di02:Starts");
            Bv02Response response = new Bv02Response();
            bool stuurGegevensSuccess = false;
            try
            {
                if (updateZaakdocument_Di021 == null || updateZaakdocument_Di021.updateZaakdocument_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                response = updateZaakdocument_Di02Base(updateZaakdocument_Di021.updateZaakdocument_Di02.edcLk02, updateZaakdocument_Di021.updateZaakdocument_Di02.parameters, updateZaakdocument_Di021.updateZaakdocument_Di02.stuurgegevens);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? updateZaakdocument_Di021.updateZaakdocument_Di02.stuurgegevens : null);
            }
            Logger.Debug("updateZaakdocument_Di02:End");
            return response;
        }
        /// <summary>
        /// v0120 check-in entry; it shares updateZaakdocument_Di02Base with the v0100 entry and
        /// follows the same default-response behaviour.
        /// </summary>
        Bv02Response IVrijeBerichten_0120.updateZaakdocument_Di02(updateZaakdocument_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.updateZaakdocument_Di02:Starts");
            Bv02Response response = new Bv02Response();
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.updateZaakdocument_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                response = updateZaakdocument_Di02Base(request.updateZaakdocument_Di02.edcLk02, request.updateZaakdocument_Di02.parameters, request.updateZaakdocument_Di02.stuurgegevens);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.updateZaakdocument_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten_0120.updateZaakdocument_Di02:Ends");
            return response;
        }

        /// <summary>
        /// Checks a document back in: validates the payload, writes the document object out through
        /// FileDownloader, sends an EDCCheckInRequest and waits for the reply. A check-in response
        /// yields a Bv02 acknowledgement with Bericht01, a business exception becomes a Fo02
        /// exception, and the written file is deleted whenever an exception leaves the method.
        /// </summary>
        private Bv02Response updateZaakdocument_Di02Base(KennisgevingEDC edcLk02, BaseParameterszsdms parameters, Di02Stuurgegevensuzd stuurgegevens)
        {
            Logger.Debug("updateZaakdocument_Di02Base:Starts");
            Bv02Response response = null;
            string checkedInFilePath = string.Empty;
            try
            {
                EDCCheckInRequest edcCheckInRequest = new EDCCheckInRequest();
                // stuurgegevens is checked first because the Fo02 exception for a business error
                // is built from it; the payload checks follow after the request fields are filled.
                if (stuurgegevens == null)
                    throw new Exception("Received updateZaakdocument_Di02 does not contains stuurgegevens");

                edcCheckInRequest.CorrelationId = CommonUtility.GetCorrelationId();
                edcCheckInRequest.edcLk02 = edcLk02;
                edcCheckInRequest.parameters = parameters;
                edcCheckInRequest.stuurgegevens = stuurgegevens;

                if (edcLk02 == null)
                    throw new Exception("Received updateZaakdocument_Di02 does not contains edcLk02");

                if (edcLk02.@object == null)
                    throw new Exception("Received updateZaakdocument_Di02 does not contains edcLk02.@object");

                if (edcLk02.@object.Last(x => x != null) == null)
                    throw new Exception("Received updateZaakdocument_Di02 does not contains document object(edcKennisgeving)");

                var edcObject = edcLk02.@object;
                // The file is written before the request is sent, and its path is kept so the
                // catch block can remove it if sending, waiting or the reply fails.
                checkedInFilePath = FileDownloader.CreateFileAndClearContent(edcObject, ConfigurationSettingManager);
                ServiceBus.Send(edcCheckInRequest).GetAwaiter().GetResult();

                // Waiting uses the same correlation id assigned above; a reply matching neither
                // type leaves response null.
                var edcCheckInResponse = ResponseHandler.WaitForResponse<EDCCheckInResponse>(edcCheckInRequest.CorrelationId);
                var EDCCheckInresponse = edcCheckInResponse as EDCCheckInResponse;
                var businessException = edcCheckInResponse as BusinessExceptionMessage;

                if (EDCCheckInresponse != null)
                {
                    response = new Bv02Response
                    {
                        Bv02Bericht = new Bv02Bericht
                        {
                            stuurgegevens = new Bv02BerichtStuurgegevens
                            {
                                berichtcode = Berichtcode.Bericht01
                            }
                        }
                    };
                }
                // Tested separately after the success case, so a reply of the response type
                // returns the acknowledgement, and only a business-exception reply reaches this
                // throw.
                if (businessException != null)
                {
                    CommonUtility.DeleteFile(checkedInFilePath);
                    throw Dorneno.Integrations.StUF.Extention.StufUtil.CreateFo02BerichtException(businessException, stuurgegevens);
                }
            }
            catch (Exception)
            {
                CommonUtility.DeleteFile(checkedInFilePath);
                throw;
            }
            Logger.Debug("updateZaakdocument_Di02Base:End");
            return response;
        }

        /// <summary>
        /// v0100 cancel-checkout entry; a missing request raises BE120008, and the document,
        /// parameters and stuurgegevens are passed on unchanged.
        /// </summary>
        Bv02Response IVrijeBerichten.cancelCheckout_Di02(CancelCheckout_Di02RequestWrapper cancelCheckout_Di021)
        {
            Logger.Debug("IVrijeBerichten.cancelCheckout_Di02:Starts");
            Bv02Response cancelCheckout_Di02Response = new Bv02Response();
            bool stuurGegevensSuccess = false;
            try
            {
                if (cancelCheckout_Di021 == null || cancelCheckout_Di021.cancelCheckout_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                cancelCheckout_Di02Response = cancelCheckout_Di02Base(cancelCheckout_Di021.cancelCheckout_Di02.document, cancelCheckout_Di021.cancelCheckout_Di02.parameters, cancelCheckout_Di021.cancelCheckout_Di02.stuurgegevens);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? cancelCheckout_Di021.cancelCheckout_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten.cancelCheckout_Di02:End");
            return cancelCheckout_Di02Response;
        }
        /// <summary>
        /// v0120 cancel-checkout entry, sharing cancelCheckout_Di02Base; the empty Bv02Response
        /// default is returned if the request is missing and HandleSyncException returns.
        /// </summary>
        Bv02Response IVrijeBerichten_0120.cancelCheckout_Di02(cancelCheckout_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.cancelCheckout_Di02:Starts");
            bool stuurGegevensSuccess = false;
            Bv02Response cancelCheckout_Di02Response = new Bv02Response();
            try
            {
                if (request == null || request.cancelCheckout_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                cancelCheckout_Di02Response = cancelCheckout_Di02Base(request.cancelCheckout_Di02.document, request.cancelCheckout_Di02.parameters, request.cancelCheckout_Di02.stuurgegevens);
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.cancelCheckout_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten_0120.cancelCheckout_Di02:ends");
            return cancelCheckout_Di02Response;
        }
        /// <summary>
        /// Cancels a check-out. No file is involved, so unlike check-out and check-in there is no
        /// cleanup and no try/catch; exceptions go straight to the entry point.
        /// </summary>
        private Bv02Response cancelCheckout_Di02Base(EDCcce objEDCcce, BaseParameterszsdms parameters, Di02Stuurgegevenscc stuurgegevens)
        {
            Logger.Debug("cancelCheckout_Di02Base:Starts");
            Bv02Response bv02 = null;
            var edcCancelCheckOut_Request = new EDCCancelCheckOutRequest();
            // The request object is created before this check but is discarded if stuurgegevens is
            // null.
            if (stuurgegevens == null)
                throw new Exception("stuurgegevens is null");

            edcCancelCheckOut_Request.CorrelationId = CommonUtility.GetCorrelationId();
            edcCancelCheckOut_Request.stuurgegevens = stuurgegevens;
            edcCancelCheckOut_Request.parameters = parameters;
            edcCancelCheckOut_Request.document = objEDCcce;

            // Same send-then-wait pattern as the other document operations: a blocking send, then
            // a wait keyed on the correlation id.
            ServiceBus.Send(edcCancelCheckOut_Request).GetAwaiter().GetResult();
            var edcCancelCheckOut_BaseResponse = ResponseHandler.WaitForResponse<EDCCancelCheckOutResponse>(edcCancelCheckOut_Request.CorrelationId);
            var businessException = edcCancelCheckOut_BaseResponse as BusinessExceptionMessage;
            var edcCancelCheckOut_Response = edcCancelCheckOut_BaseResponse as EDCCancelCheckOutResponse;
            if (edcCancelCheckOut_Response != null)
            {
                bv02 = new Bv02Response
                {
                    Bv02Bericht = new Bv02Bericht
                    {
                        stuurgegevens = new Bv02BerichtStuurgegevens
                        {
                            berichtcode = Berichtcode.Bericht01
                        }
                    }
                };
            }
            // Checked after the success case; a reply that matches neither type leaves bv02 null,
            // and the caller receives null.
            if (businessException != null)
            {
                throw Dorneno.Integrations.StUF.Extention.StufUtil.CreateFo02BerichtException(businessException, stuurgegevens);
            }
            Logger.Debug("cancelCheckout_Di02Base:End");
            return bv02;
        }
        /// <summary>
        /// v0120-only operation handled inline, with no Base method: it validates sender and
        /// receiver, prepares Du02 stuurgegevens from the request with Bericht07, returns a new
        /// prefixed GUID as the besluit identifier, and sets functie last.
        /// </summary>
        genereerBesluitIdentificatie_Di02Response IVrijeBerichten_0120.genereerBesluitIdentificatie_Di02(genereerBesluitIdentificatie_Di02Request request)
        {
            Logger.Debug("IVrijeBerichten_0120.genereerBesluitIdentificatie_Di02 : Starts");
            bool stuurGegevensSuccess = false;
            genereerBesluitIdentificatie_Di02Response genereerZaakIdentificatieDu02ResponseWrapper = null;
            try
            {
                if (request == null || request.genereerBesluitIdentificatie_Di02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                StufValidator.ValidateSenderReceiver(request.genereerBesluitIdentificatie_Di02.stuurgegevens, ConfigurationSettingManager);
                genereerZaakIdentificatieDu02ResponseWrapper = new genereerBesluitIdentificatie_Di02Response
                {
                    genereerBesluitIdentificatie_Du02 = new StUF.ZDS.v0120.genereerBesluitIdentificatie_Du02()
                };
                genereerZaakIdentificatieDu02ResponseWrapper.genereerBesluitIdentificatie_Du02.stuurgegevens = StufUtil.PrepareStuurgegevens<Du02Stuurgegevensgbi>(request.genereerBesluitIdentificatie_Di02.stuurgegevens, Berichtcode.Bericht07, false);
                genereerZaakIdentificatieDu02ResponseWrapper.genereerBesluitIdentificatie_Du02.besluit = new BSLgbie()
                {
                    identificatie = new DocumentIdentificatiee()
                    {
                        Value = GenerateGuid()
                    }
                };
                genereerZaakIdentificatieDu02ResponseWrapper.genereerBesluitIdentificatie_Du02.stuurgegevens.functie = "genereerBesluitidentificatie";
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.genereerBesluitIdentificatie_Di02.stuurgegevens : null);
            }
            Logger.Debug("IVrijeBerichten_0120.genereerBesluitIdentificatie_Di02 : End");
            return genereerZaakIdentificatieDu02ResponseWrapper;
        }
        /// <summary>
        /// Public rather than explicitly implemented, unlike the other operations. It rejects a
        /// request without edcLk02 with BE120008, validates the unlink message with
        /// UnlinkDocumentValidator, then sends it and waits for the reply by correlation id.
        /// </summary>
        public Bv02Response ontkoppelZaakdocument_Di02(ontkoppelZaakdocument_Di02Request request)
        {
            Logger.Debug("Process ontkoppelZaakdocument_Di02...");
            Bv02Response bv02 = null;
            bool stuurGegevensSuccess = false;
            try
            {
                if (request == null || request.ontkoppelZaakdocument_Di02 == null || request.ontkoppelZaakdocument_Di02.edcLk02 == null)
                    throw new StufBusinessException("BE120008");

                stuurGegevensSuccess = true;
                // The unlink message takes stuurgegevens, object and parameters straight from the
                // request, and validation then runs on this message, not on the original request.
                var edcUnlink_Request = new EDCUnlinkRequest()
                {
                    CorrelationId = CommonUtility.GetCorrelationId(),
                    stuurgegevens = request.ontkoppelZaakdocument_Di02.stuurgegevens,
                    @object = request.ontkoppelZaakdocument_Di02.edcLk02.@object,
                    parameters = request.ontkoppelZaakdocument_Di02.edcLk02.parameters
                };

                UnlinkDocumentValidator unlinkDocumentValidator = new UnlinkDocumentValidator(edcUnlink_Request);
                // The validator is given this service's configuration before ValidateRequest runs,
                // so it reads the same settings as the rest of the class.
                unlinkDocumentValidator.ConfigurationSettingManager = ConfigurationSettingManager;
                unlinkDocumentValidator.ValidateRequest();

                ServiceBus.Send(edcUnlink_Request).GetAwaiter().GetResult();

                var edcUnlink_BaseResponse = ResponseHandler.WaitForResponse<EDCUnlinkResponse>(edcUnlink_Request.CorrelationId);
                var EDCUnlinkresponse = edcUnlink_BaseResponse as EDCUnlinkResponse;
                var businessException = edcUnlink_BaseResponse as BusinessExceptionMessage;

                if (EDCUnlinkresponse != null)
                {
                    bv02 = new Bv02Response
                    {
                        Bv02Bericht = new Bv02Bericht
                        {
                            stuurgegevens = new Bv02BerichtStuurgegevens
                            {
                                berichtcode = Berichtcode.Bericht01
                            }
                        }
                    };
                }
                // The Fo02 exception thrown here is caught by this method's own catch and handed
                // to HandleSyncException together with the request stuurgegevens.
                if (businessException != null)
                {
                    throw Dorneno.Integrations.StUF.Extention.StufUtil.CreateFo02BerichtException(businessException, edcUnlink_Request.stuurgegevens);
                }
            }
            catch (Exception ex)
            {
                CommonUtility.HandleSyncException(ex, stuurGegevensSuccess ? request.ontkoppelZaakdocument_Di02.stuurgegevens : null);
            }
            Logger.Debug("ontkoppelZaakdocument_Di02 completed..");
            return bv02;
        }
        #endregion
        #region Util
        /// <summary>
        /// Reads IdFormat, defaulting to "D", and MunicipalityCode from configuration on every
        /// call, then delegates to the two-argument overload.
        /// </summary>
        private string GenerateGuid()
        {
            return GenerateGuid(ConfigurationSettingManager.GetStringValue(APPSET_IDFORMAT, DEFAULT_IDFORMAT),
              ConfigurationSettingManager.GetStringValue(APPSET_MUNICIPALITYCODE));
        }

        /// <summary>
        /// Concatenates prefix and formatted GUID, and a null prefix formats as nothing. Example:
        /// prefix "ABC" with format "N" gives "ABC" followed by 32 hex digits, while "D" gives the
        /// 36-character hyphenated form. An unsupported format string makes Guid.ToString throw
        /// FormatException.
        /// </summary>
        private string GenerateGuid(string format, string prefix)
        {
            return string.Format("{0}{1}", prefix, Guid.NewGuid().ToString(format));
        }

        /// <summary>
        /// To create case in Dorneno
        /// </summary>
        /// <param name="userName">userName</param>
        /// <param name="organisationCode">company name</param>
        /// <param name="externalId">zaak identificatie</param>
        /// <returns>Created case</returns>
        private Case CreateCaseInDorneno(string userName, string organisationCode, string externalId)
        {
            // Builds the case, adds extended properties, and inserts it through an entity service
            // created for userName; the Case returned by Insert replaces the local one, and its
            // Identifier becomes the reply's case id.
            try
            {
                Logger.Debug("CreateCase in Dorneno:Start");
                Case createCase = new Case();
                createCase.Description = "Zaaknummer reservering door " + userName;
                // The collection identifier comes from the CaseCollectionIdentifier setting and is
                // read fresh for each reservation.
                createCase.CollectionIdentifier = ConfigurationSettingManager.GetStringValue("CaseCollectionIdentifier");
                Logger.DebugFormat("CaseCollectionIdentifier={0}", createCase.CollectionIdentifier);
                createCase.ExternalId = externalId;
                Logger.DebugFormat("External ID={0}", createCase.ExternalId);

                // Extended properties are added only for non-blank values; whichever property
                // comes first creates the list, and it stays null when both values are blank.
                if (!string.IsNullOrWhiteSpace(organisationCode))
                {
                    createCase.ExtendedProperties = new List<global::VelviVia.Entities.ExtendedPropertyValue>();
                    createCase.ExtendedProperties.Add(VelviViaUtilities.SetExtendedProperties(ORGANISATIONCODE, organisationCode, ExtendedPropertyEnum.OPTION));
                    Logger.DebugFormat("Extended property {0} added with value {1}", ORGANISATIONCODE, organisationCode);
                }

                if (!string.IsNullOrWhiteSpace(userName))
                {
                    if (createCase.ExtendedProperties == null)
                    {
                        createCase.ExtendedProperties = new List<global::VelviVia.Entities.ExtendedPropertyValue>();
                    }
                    createCase.ExtendedProperties.Add(VelviViaUtilities.SetExtendedProperties(VISIBLEFOR, userName, ExtendedPropertyEnum.OPTION));
                    Logger.DebugFormat("Extended property {0} added with value {1}", VISIBLEFOR, userName);
                }

                // Insert's result is cast to Case; a failed cast or a service failure reaches the
                // catch below.
                createCase = (Case)GetEntityService(userName).Insert(createCase);
                Logger.DebugFormat("Case is created and reserved in Dorneno={0}", createCase.Identifier);
                return createCase;
            }
            catch (Exception ex)
            {
                // Logged at debug level only, then rethrown unchanged to
                // genereerZaakIdentificatie_Di02Base.
                Logger.DebugFormat("Error occured while creating case in dorneno= {0} ", ex);
                throw;
            }
        }
        #endregion
    }
}
