/*
 * Exposes a synchronous StUF ZKN 0310 endpoint for zakLk02 and edcLk02 notifications, with message
 * contracts that put the StUF elements directly in the SOAP body. Each operation follows the same
 * steps: validate the request, create a correlation id, and write the document content to disk
 * while clearing it from the message. It then copies the notification into a bus request, sends
 * it, and blocks in the response handler until a reply with that correlation id arrives. A reply
 * becomes a Bv02Bericht, a business error becomes a Fo02Bericht fault with its temporary files
 * deleted, and no reply becomes a timeout fault. Every exception is passed to
 * CommonUtility.HandleSyncException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Security.Policy;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Messaging;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using Apm = Dorneno.Integrations.Apm;
using log4net;
using System.ServiceModel.Activation;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync
{
    /// <summary>
    /// Both operations reply with the Bv02Bericht action and declare Fo02Bericht as their only
    /// fault, and XmlSerializerFormat with SupportFaults makes the fault detail use XmlSerializer
    /// as well.
    /// </summary>
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IVerwerkSynchroneKennisgeving
    {
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Fo02Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLk02ResponseWrapper zakLk02(ZAKLk02RequestWrapper zakLk02);

        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/edcLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Fo02Bericht), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "Fo02Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        EDCLk02ResponseWrapper edcLk02(EDCLk02RequestWrapper edcLk02);
    }

    /// <summary>
    /// IsWrapped = false makes the ZAKLk02 element itself the SOAP body, with no extra wrapper
    /// element; the parameterless constructor is there for deserialization.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ZAKLk02RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public ZAKLk02 zakLk02;

        public ZAKLk02RequestWrapper()
        {
        }

        public ZAKLk02RequestWrapper(ZAKLk02 zakLk02)
        {
            this.zakLk02 = zakLk02;
        }
    }

    /// <summary>
    /// Same unwrapped layout as the zakLk02 request, carrying an EDCLk02 element instead.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class EDCLk02RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public EDCLk02 edcLk02;

        public EDCLk02RequestWrapper()
        {
        }

        public EDCLk02RequestWrapper(EDCLk02 edcLk02)
        {
            this.edcLk02 = edcLk02;
        }
    }

    /// <summary>
    /// Follows the same unwrapped pattern for an STTLk02 body.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class STTLk02RequestWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310", Order = 0)]
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
        public STTLk02 sttLk02;

        public STTLk02RequestWrapper()
        {
        }

        public STTLk02RequestWrapper(STTLk02 sttLk02)
        {
            this.sttLk02 = sttLk02;
        }
    }
    [MessageContract(IsWrapped = false)]
    public class ZAKLk02ResponseWrapper
    {
        /// <summary>
        /// The private field is the serialized body member, emitted as Bv02Bericht in the StUF0301
        /// namespace; the property only gives code access to it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0, Name = "Bv02Bericht")]
        Bv02Bericht bv02Bericht;

        /// <remarks/>
        public Bv02Bericht Bv02Bericht { get { return bv02Bericht; } set { bv02Bericht = value; } }

        /// <summary>
        /// Unlike the EDC and STT response wrappers, whose default constructors leave the body
        /// null, this one starts with an empty Bv02Bericht.
        /// </summary>
        public ZAKLk02ResponseWrapper()
        {
            this.Bv02Bericht = new Bv02Bericht();
        }

        public ZAKLk02ResponseWrapper(Bv02Bericht bv02Bericht)
        {
            this.Bv02Bericht = bv02Bericht;
        }
    }
    [MessageContract(IsWrapped = false)]
    public class EDCLk02ResponseWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0, Name = "Bv02Bericht")]
        Bv02Bericht bv02Bericht;

        /// <remarks/>
        public Bv02Bericht Bv02Bericht { get { return bv02Bericht; } set { bv02Bericht = value; } }

        public EDCLk02ResponseWrapper()
        {
        }

        public EDCLk02ResponseWrapper(Bv02Bericht bv02Bericht)
        {
            this.Bv02Bericht = bv02Bericht;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class STTLk02ResponseWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0, Name = "Bv02Bericht")]
        Bv02Bericht bv02Bericht;

        /// <remarks/>
        public Bv02Bericht Bv02Bericht { get { return bv02Bericht; } set { bv02Bericht = value; } }

        public STTLk02ResponseWrapper()
        {
        }

        public STTLk02ResponseWrapper(Bv02Bericht bv02Bericht)
        {
            this.Bv02Bericht = bv02Bericht;
        }
    }

    /// <summary>
    /// Unwrapped body carrying a Fo02Bericht in the StUF0301 namespace.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class FaultResponseWrapper
    {
        [MessageBodyMember(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0, Name = "Fo02Bericht")]
        Fo02Bericht fo02Bericht;

        /// <remarks/>
        public Fo02Bericht Fo02Bericht { get { return fo02Bericht; } set { fo02Bericht = value; } }

        public FaultResponseWrapper()
        {
        }

        public FaultResponseWrapper(Fo02Bericht fo02Bericht)
        {
            this.Fo02Bericht = fo02Bericht;
        }
    }

    [ServiceBehavior(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class VerwerkSynchroneKennisgeving : IVerwerkSynchroneKennisgeving
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(VerwerkSynchroneKennisgeving));

        IResponseHandler responseHandler;

        /// <summary>
        /// Created on first read from settings built out of ConfigurationSettingManager, so the
        /// manager in place at that moment is the one captured. The internal setter lets a caller
        /// supply another handler before the first read.
        /// </summary>
        internal IResponseHandler ResponseHandler
        {
            get => responseHandler ?? (responseHandler = new ResponseHandler(new ResponseHandlerSettings(ConfigurationSettingManager)));
            set => responseHandler = value;
        }

        IConfigurationSettingManager configurationSettingManager;

        internal IConfigurationSettingManager ConfigurationSettingManager
        {
            // On first read it falls back to the static BootStraper manager and caches it. If that
            // static is still null, the field stays null and the fallback is tried again on the
            // next read.
            get => configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            set => configurationSettingManager = value;
        }

        /// <summary>
        /// Forwards a zaak notification to the bus and turns the correlated reply into a
        /// Bv02Bericht or a Fo02Bericht fault.
        /// </summary>
        public ZAKLk02ResponseWrapper zakLk02(ZAKLk02RequestWrapper zakLk02Request)
        {
            logger.Debug("zakLk02 : Starts");
            // Stays null unless a success reply arrives. It is also what is returned if
            // HandleSyncException returns without throwing.
            ZAKLk02ResponseWrapper retValue = null;
            string filePath = string.Empty;
            var filePaths = new List<string>();
            // Becomes true only once the request and its zakLk02 are known to be non-null, so the
            // catch block reads stuurgegevens only when that is possible and passes null
            // otherwise.
            bool isValid = false;

            try
            {
                if (zakLk02Request == null || zakLk02Request.zakLk02 == null)
                    throw new StUFZKNBusinessException("BE120008");
                isValid = true;

                ZAKLK02Request zakLk02 = new ZAKLK02Request();
                // The referentienummer is only logged; it plays no part in routing or matching.
                var referentienummer = zakLk02Request.zakLk02.stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", referentienummer);

                // A fresh id for each call; WaitForResponse uses it to pick this call's reply out
                // of all replies.
                zakLk02.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", zakLk02.CorrelationId);
                // Takes the last non-null object. Last throws if there is none, and that exception
                // reaches the catch block with isValid already true. Only this object's related
                // documents are written to files, although the whole array is forwarded below.
                var zakkennisgeving = zakLk02Request.zakLk02.@object.Last(x => x != null);

                if (zakkennisgeving.heeftRelevant != null)
                {

                    if (zakkennisgeving.heeftRelevant.Any(document => document.gerelateerde != null))
                    {
                        // Each related document's content is written to a file and cleared so the
                        // bus message carries no payload; every path is kept, so all these files
                        // can be deleted on a business error.
                        foreach (var docInfo in zakkennisgeving.heeftRelevant.Where(document => document.gerelateerde != null))
                        {
                            // filePath is overwritten on every pass; only the list is used for
                            // later cleanup.
                            filePath = FileDownloader.CreateFileAndClearContent(
                                                    docInfo.gerelateerde, ConfigurationSettingManager);
                            filePaths.Add(filePath);
                        }
                    }
                }

                // The forwarded objects are the same instances whose document content was cleared
                // above, so the bus message goes out without the payload.
                zakLk02.@object = zakLk02Request.zakLk02.@object;
                zakLk02.stuurgegevens = (Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens)zakLk02Request.zakLk02.stuurgegevens;

                zakLk02.parameters = zakLk02Request.zakLk02.parameters;

                // Attaches the current APM distributed-tracing context so the trace continues
                // across the bus hop.
                zakLk02.DistributedTracingData = Apm.Agent.GetCurrentDistributedTracingData();

                // Blocks until the send completes, so the wait for a reply starts only after the
                // request has been dispatched.
                ServiceBus.Send(zakLk02).GetAwaiter().GetResult();

                // A null result means no reply came in time and becomes the timeout fault. A
                // non-null result may be a success reply or a BusinessExceptionMessage, hence the
                // two as-casts below. If it is neither, retValue stays null.
                var responseObject = ResponseHandler.WaitForResponse<ZAKLK02Response>(zakLk02.CorrelationId);
                if (responseObject == null)
                {
                    throw CreateTimeoutException(zakLk02Request.zakLk02.stuurgegevens);
                }

                var zakLk02Response = responseObject as ZAKLK02Response;
                var beException = responseObject as BusinessExceptionMessage;

                if (zakLk02Response != null)
                {
                    // The melding order is Number, then Identifier; blank values are dropped
                    // inside CreateBv02Bericht.
                    Bv02Bericht bv02BerichtInfo = CreateBv02Bericht(zakLk02Response.Number, zakLk02Response.Identifier);

                    retValue = new ZAKLk02ResponseWrapper()
                    {
                        Bv02Bericht = bv02BerichtInfo
                    };
                }
                else if (beException != null)
                {
                    // The fault is built from the caller's stuurgegevens first, then every file
                    // written for this request is deleted before it is thrown.
                    var fault = beException.CreateFo02BerichtException((Dorneno.Integrations.StUF.BaseStuurgegevens)zakLk02Request.zakLk02.stuurgegevens);
                    filePaths.ForEach(path => CommonUtility.DeleteFile(path));
                    throw fault;
                }
            }
            catch (Exception ex)
            {
                // Catches every exception from the try block, including the faults thrown on
                // purpose and the BE120008 validation error.
                CommonUtility.HandleSyncException(ex, isValid ? zakLk02Request.zakLk02.stuurgegevens : null);
            }
            logger.Debug("zakLk02 : Ends");

            return retValue;
        }

        /// <summary>
        /// Same flow as zakLk02, except that the notification's object is itself the document, so
        /// exactly one file is written.
        /// </summary>
        public EDCLk02ResponseWrapper edcLk02(EDCLk02RequestWrapper edcLk02Request)
        {
            logger.Debug("edcLk02 : Starts");
            EDCLk02ResponseWrapper retValue = null;

            bool isValid = false;
            try
            {
                if (edcLk02Request == null || edcLk02Request.edcLk02 == null)
                    throw new StUFZKNBusinessException("BE120008");

                isValid = true;

                EDCLK02Request edcLk02 = new EDCLK02Request();
                var referentienummer = edcLk02Request.edcLk02.stuurgegevens.GetReferentienummer();
                logger.DebugFormat("referentienummer is {0}\n", referentienummer);

                edcLk02.CorrelationId = CommonUtility.GetCorrelationId();
                logger.DebugFormat("CorrelationId is {0}\n", edcLk02.CorrelationId);
                // The returned path is kept only so the file can be removed if the reply is a
                // business error.
                var filePath = FileDownloader.CreateFileAndClearContent(edcLk02Request.edcLk02.@object,
                                                                            ConfigurationSettingManager);
                edcLk02.@object = edcLk02Request.edcLk02.@object;
                edcLk02.parameters = edcLk02Request.edcLk02.parameters;
                edcLk02.stuurgegevens = (Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens)edcLk02Request.edcLk02.stuurgegevens;

                edcLk02.DistributedTracingData = Apm.Agent.GetCurrentDistributedTracingData();

                ServiceBus.Send(edcLk02).GetAwaiter().GetResult();

                var responseObject = ResponseHandler.WaitForResponse<EDCLK02Response>(edcLk02.CorrelationId);
                if (responseObject == null)
                {
                    throw CreateTimeoutException(edcLk02Request.edcLk02.stuurgegevens);
                }

                var edcLk02Response = responseObject as EDCLK02Response;
                var beException = responseObject as BusinessExceptionMessage;

                if (edcLk02Response != null)
                {
                    // The melding order here is Identifier, Number, Barcode. For example,
                    // Identifier "D1", Number "" and Barcode "B7" give melding ["D1", "B7"].
                    Bv02Bericht bv02BerichtInfo = CreateBv02Bericht(
                                                        edcLk02Response.Identifier,
                                                        edcLk02Response.Number,
                                                        edcLk02Response.Barcode);

                    retValue = new EDCLk02ResponseWrapper()
                    {
                        Bv02Bericht = bv02BerichtInfo
                    };
                }
                else if (beException != null)
                {
                    var fault = beException.CreateFo02BerichtException((Dorneno.Integrations.StUF.BaseStuurgegevens)edcLk02Request.edcLk02.stuurgegevens);
                    // A single document means a single file to remove before the fault is thrown.
                    CommonUtility.DeleteFile(filePath);
                    throw fault;
                }

            }
            catch (Exception ex)
            {
                // Passes stuurgegevens only when the request passed the null checks, the same rule
                // as in zakLk02.
                CommonUtility.HandleSyncException(ex, isValid ? edcLk02Request.edcLk02.stuurgegevens : null);
            }
            logger.Debug("edcLk02 : Ends");
            return retValue;
        }

        /// <summary>
        /// Builds a Bv02 acknowledgement whose melding keeps the non-blank identifiers in argument
        /// order. For example, ("12", " ", "ZK-7") gives ["12", "ZK-7"], and passing only blanks
        /// gives an empty array. The same values are logged joined by "|".
        /// </summary>
        private Bv02Bericht CreateBv02Bericht(params string[] identifiers)
        {
            var bv02Bericht = new Bv02Bericht
            {
                stuurgegevens = new Bv02BerichtStuurgegevens()
            };
            bv02Bericht.stuurgegevens.berichtcode = Berichtcode.Bv02;
            var melding = identifiers.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
            logger.InfoFormat("melding={0}", string.Join("|", melding));
            bv02Bericht.melding = melding;
            return bv02Bericht;
        }

        /// <summary>
        /// Maps the exception details through ConvertToStUFMessage into a Foutbericht with its
        /// omschrijving and code, placed at the server, with empty XML details and berichtcode
        /// Fo02.
        /// </summary>
        private Fo02Bericht CreateFo02Bericht(BusinessExceptionMessage beException, Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens stuurgegevens)
        {
            var exceptionInfo = Common.CommonUtility.ConvertToStUFMessage(beException.ExceptionDetails);
            var foutbericht = new Foutbericht();
            foutbericht.omschrijving = exceptionInfo.Message;
            logger.DebugFormat("Error Message : {0}", exceptionInfo.Message);
            foutbericht.code = exceptionInfo.Code;
            logger.DebugFormat("Error Code : {0}", exceptionInfo.Code);
            foutbericht.plek = Foutplek.server;
            foutbericht.detailsXML = new FoutdetailsXML();

            var fo02Bericht = new Fo02Bericht
            {
                body = foutbericht,
                stuurgegevens = new Fo02BerichtStuurgegevens()
            };
            fo02Bericht.stuurgegevens.berichtcode = Berichtcode.Fo02;
            return fo02Bericht;
        }

        /// <summary>
        /// Returns a fault rather than throwing it, so callers write throw
        /// CreateTimeoutException(...). The fault carries code BE10001 with a fixed Dutch text
        /// saying the responding system could not handle the request in the allotted time. The text
        /// contains no format placeholders, so string.Format leaves it unchanged.
        /// </summary>
        private FaultException<Fo02Bericht> CreateTimeoutException(Dorneno.Integrations.StUF.ZKN.v0310.Stuurgegevens stuurgegevens)
        {
            var beException = new BusinessExceptionMessage();
            var errorDesc = "Het antwoordende systeem is niet in staat het verzoek af te handelen binnen de gestelde tijd.";
            var message = string.Format(errorDesc);
            beException.ExceptionDetails = new BusinessExceptionDto
            {
                Code = "BE10001",
                Message = message
            };
            return beException.CreateFo02BerichtException(
                    (Dorneno.Integrations.StUF.BaseStuurgegevens)stuurgegevens);
        }
    }
}
