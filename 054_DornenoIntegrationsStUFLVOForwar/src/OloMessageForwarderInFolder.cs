/*
 * Delivers a ForwardToOloRequest by writing it as an XML file into a folder instead of calling a
 * service. The constructor checks the path and creates the directory up front. ProcessMessage has
 * GetRequest pick the concrete request type, stamp sender and receiver and return its Data.
 * SaveMessage then serializes that Data, adjusts it with Utility.ModifyLVOVersion and writes it
 * under a generated file name. Each call makes one attempt with no retry, and every failure is
 * logged and reported as false.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using log4net;
using System;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public class OloMessageForwarderInFolder : OloMessageForwarder
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OloMessageForwarderInFolder));
        private readonly string outputPath;

        public OloMessageForwarderInFolder(string outputPath)
        {
            // Blank or whitespace paths are rejected as well as null, and all of them are reported
            // as ArgumentNullException.
            if (string.IsNullOrWhiteSpace(outputPath)) throw new ArgumentNullException("outputPath");

            this.outputPath = outputPath;
            // The folder is created at construction rather than for each message.
            IOUtil.CreateDirectory(this.outputPath);
        }

        public override bool ProcessMessage(ForwardToOloRequest forwardToOloRequest)
        {
            Logger.Debug("ProcessMessage:Start");

            bool isMessageProcessed = false;
            // Catches GetRequest failures, including the business exception for an unsupported
            // type; SaveMessage catches its own errors, so both paths end as false.
            try
            {
                var request = GetRequest(forwardToOloRequest);

                isMessageProcessed = SaveMessage(request);
            }
            catch (Exception exception)
            {
                Logger.ErrorFormat("Exception Message {0}", exception.Message);
                Logger.Error("Exception " + exception);
            }

            Logger.DebugFormat("Message processed = {0}", isMessageProcessed);
            Logger.Debug("ProcessMessage:End");
            return isMessageProcessed;
        }

        /// <summary>
        /// Uses the same type matching as the web forwarder but returns the unwrapped Data object,
        /// so the serializer sees its runtime type.
        /// </summary>
        private object GetRequest(ForwardToOloRequest forwardToOloRequest)
        {
            var requestMessage = forwardToOloRequest as VrgDi01AanvragenAanvullingRequest;
            var requestMessage1 = forwardToOloRequest as VrgDi01OpvragenAanvraagRequest;
            var requestMessage2 = forwardToOloRequest as VrgDi01WijzigStatusRequest;
            var requestMessage3 = forwardToOloRequest as VrgDi01WijzigBevoegdGezagRequest;
            var requestMessage4 = forwardToOloRequest as VrgDi01WijzigProcedureRequest;
            var requestMessage5 = forwardToOloRequest as VrgDi01AanvragenAdviesRequest;
            var requestMessage6 = forwardToOloRequest as VrgDi01KoppelZaakAanAanvraagRequest;
            var requestMessage7 = forwardToOloRequest as VrgDi01OpvragenOrganisatieGegevensRequest;
            var requestMessage8 = forwardToOloRequest as VrgDi01AanhoudenBeslissingRequest;
            object request;

            // A matched type whose Data is null falls through to the later checks rather than
            // being written.
            if (requestMessage != null && requestMessage.Data != null)
            {
                // Stamps sender and receiver into the Data itself before it is returned, so the
                // saved file carries them.
                SetSenderReceiver(requestMessage.Data.stuurgegevens);
                request = requestMessage.Data;
            }
            else if (requestMessage1 != null && requestMessage1.Data != null)
            {
                SetSenderReceiver(requestMessage1.Data.stuurgegevens);
                request = requestMessage1.Data;
            }
            else if (requestMessage2 != null && requestMessage2.Data != null)
            {
                SetSenderReceiver(requestMessage2.Data.stuurgegevens);
                request = requestMessage2.Data;
            }
            else if (requestMessage3 != null && requestMessage3.Data != null)
            {
                SetSenderReceiver(requestMessage3.Data.stuurgegevens);
                request = requestMessage3.Data;
            }
            else if (requestMessage4 != null && requestMessage4.Data != null)
            {
                SetSenderReceiver(requestMessage4.Data.stuurgegevens);
                request = requestMessage4.Data;
            }
            else if (requestMessage5 != null && requestMessage5.Data != null)
            {
                SetSenderReceiver(requestMessage5.Data.stuurgegevens);
                request = requestMessage5.Data;
            }
            else if (requestMessage6 != null && requestMessage6.Data != null)
            {
                SetSenderReceiver(requestMessage6.Data.stuurgegevens);
                request = requestMessage6.Data;
            }
            else if (requestMessage7 != null && requestMessage7.Data != null)
            {
                SetSenderReceiver(requestMessage7.Data.stuurgegevens);
                request = requestMessage7.Data;
            }
            else if (requestMessage8 != null && requestMessage8.Data != null)
            {
                SetSenderReceiver(requestMessage8.Data.stuurgegevens);
                request = requestMessage8.Data;
            }
            else
            {
                // When nothing matches, the method ends here; ProcessMessage logs the exception
                // and returns false, and nothing is written.
                throw new StUfLvoBusinessException("BE130201");
            }
            return request;
        }

        private bool SaveMessage(object request)
        {
            Logger.Debug("SaveMessages: Starts");
            bool retval = false;
            try
            {
                //Serialize request using xmlns
                var xmlAttributeOverrides = new System.Xml.Serialization.XmlAttributeOverrides();
                // Keyed on request.GetType(), so the override applies to whichever Data type
                // GetRequest returned and sets the namespace of the root element.
                xmlAttributeOverrides.Add(request.GetType(), new System.Xml.Serialization.XmlAttributes
                {
                    XmlRoot = new System.Xml.Serialization.XmlRootAttribute { Namespace = "http://www.egem.nl/StUF/sector/lvo/0312" }
                });

                var requestMessage = Serializer.Serialize(request, xmlAttributeOverrides);
                // Applied to the serialized text before saving, so the file holds the modified XML
                // rather than the raw serializer output.
                requestMessage = Utility.ModifyLVOVersion(requestMessage);

                string fileName = IOUtil.GetFileName(string.Empty, "xml", "%DATETIME%");
                // Success means SaveMessages returned a non-blank string; null, empty or
                // whitespace counts as not saved, even with no exception.
                retval = !string.IsNullOrWhiteSpace(Utility.SaveMessages(outputPath, fileName, requestMessage, false));
            }
            catch (Exception ex)
            {
                // Any serialization or write error is logged here and swallowed, so the method
                // returns false instead of throwing.
                Logger.Error(ex);
            }
            Logger.Debug("SaveMessages: Ends");
            return retval;
        }
    }
}
