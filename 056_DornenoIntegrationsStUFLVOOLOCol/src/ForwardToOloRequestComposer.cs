/*
 * Turns one collected message file into a typed forward request. GetMessage gets the unwrapped
 * message element from CollectorUtility.GetSerialisableNode and passes its local name to
 * GetOloMessageByType. That method picks the LVO model type, deserializes the element's XML into
 * it and wraps the result in the matching request subclass, adding a correlation id and the XML
 * text. The bool result, not the out value, tells whether a usable request was built.
 */
using System;
using System.Xml;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using log4net;
using LvoModel = Dorneno.Integrations.StUF.LVO.v0312;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
    /// <summary>
    /// Holds no state besides the static logger, so an instance can be created per file.
    /// </summary>
    public class ForwardToOloRequestComposer
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ForwardToOloRequestComposer));

        #region Public Methods

        /// <summary>
        /// Returns false with a null request when the file yields no element or any step throws.
        /// Returns false with an empty ForwardToOloRequest when the element name is not a listed
        /// type. Returns true only after a case has fully built its request.
        /// </summary>
        public bool GetMessage(string filePath, out ForwardToOloRequest forwardToOloRequest)
        {
            Logger.Debug("ForwardToOloRequest:GetOloMessage:Start");

            XmlNode messageNode = null;
            forwardToOloRequest = null;
            var success = false;
            try
            {
                messageNode = CollectorUtility.GetSerialisableNode(filePath);
                if (messageNode != null)
                {
                    forwardToOloRequest = GetOloMessageByType(messageNode.LocalName, out success, messageNode);
                }
            }
            catch (Exception exception)
            {
                // Every exception is logged at Debug level only and turns into a false result;
                // this includes file, parse, deserialization and cast errors.
                Logger.Debug(exception);
            }

            Logger.Debug("ForwardToOloRequest:GetOloMessage:End");
            return success;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each typed request class is returned as ForwardToOloRequest, so each must derive from
        /// it. Success stays false on every path except the eight successful case branches.
        /// </summary>
        private ForwardToOloRequest GetOloMessageByType(string typeName, out bool success, XmlNode messageNode)
        {
            // This empty instance is returned only when a known case deserializes to null and
            // breaks out of the switch.
            var forwardToOloRequest = new ForwardToOloRequest();
            success = false;
            Logger.Debug("GetOloMessageByType:Start");
            // Matching is exact and case-sensitive on the local name, and the namespace plays no
            // part. A name in other casing falls to default.
            switch (typeName)
            {
                case "vrgDi01AanvragenAanvulling":
                    Logger.Info("The received incoming message is of type vrgDi01AanvragenAanvulling");
                    // This is a plain cast, so if Serializer.Deserialize returns an object of
                    // another type, an InvalidCastException is thrown and GetMessage reports
                    // false.
                    var vrgDi01AanvragenAanvullingRequest = (LvoModel.LandelijkeVoorziening.vrgDi01AanvragenAanvulling)Serializer.Deserialize(messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01AanvragenAanvulling));
                    if (vrgDi01AanvragenAanvullingRequest != null)
                    {
                        var vrgDi01AanvragenAanvullingRequestMessage = new VrgDi01AanvragenAanvullingRequest
                        {
                            Data = vrgDi01AanvragenAanvullingRequest,
                        };

                        // Without stuurgegevens the CorrelationId keeps its default value, and the
                        // message is still accepted.
                        if (vrgDi01AanvragenAanvullingRequest.stuurgegevens != null)
                        {
                            vrgDi01AanvragenAanvullingRequestMessage.CorrelationId = vrgDi01AanvragenAanvullingRequest.stuurgegevens.referentienummer;
                        }

                        // XmlMessage holds the unwrapped element after the version rewrite, not
                        // the file text as received.
                        vrgDi01AanvragenAanvullingRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01AanvragenAanvullingRequestMessage;
                    }

                    break;
                case "vrgDi01OpvragenAanvraag":
                    Logger.Info("The received incoming message is of type vrgDi01OpvragenAanvraag");
                    var vrgDi01OpvragenAanvraagRequest = (LvoModel.LandelijkeVoorziening.vrgDi01OpvragenAanvraag)Serializer.Deserialize(messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01OpvragenAanvraag));
                    // A null result skips the wrapping and reaches the break. Success then stays
                    // false, and the empty instance created at the top is returned.
                    if (vrgDi01OpvragenAanvraagRequest != null)
                    {
                        var vrgDi01OpvragenAanvraagRequestMessage = new VrgDi01OpvragenAanvraagRequest
                        {
                            Data = vrgDi01OpvragenAanvraagRequest,
                        };

                        if (vrgDi01OpvragenAanvraagRequest.stuurgegevens != null)
                        {
                            vrgDi01OpvragenAanvraagRequestMessage.CorrelationId = vrgDi01OpvragenAanvraagRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01OpvragenAanvraagRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01OpvragenAanvraagRequestMessage;
                    }

                    break;
                case "vrgDi01WijzigStatus":
                    Logger.Info("The received incoming message is of type vrgDi01WijzigStatus");
                    // OuterXml is produced from the same node twice, once here and once for
                    // XmlMessage, so the model and the stored text come from identical XML.
                    var vrgDi01WijzigStatusRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01WijzigStatus)
                        Serializer.Deserialize(messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01WijzigStatus));
                    if (vrgDi01WijzigStatusRequest != null)
                    {
                        var vrgDi01WijzigStatusRequestMessage = new VrgDi01WijzigStatusRequest
                        {
                            Data = vrgDi01WijzigStatusRequest,
                        };

                        if (vrgDi01WijzigStatusRequest.stuurgegevens != null)
                        {
                            // referentienummer is copied as is. If stuurgegevens is present but
                            // holds no reference, the CorrelationId is null.
                            vrgDi01WijzigStatusRequestMessage.CorrelationId = vrgDi01WijzigStatusRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01WijzigStatusRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01WijzigStatusRequestMessage;
                    }

                    break;
                case "vrgDi01WijzigBevoegdGezag":
                    Logger.Info("The received incoming message is of type vrgDi01WijzigBevoegdGezag");
                    // In every case the element name equals the model class name. Supporting
                    // another type means adding a case that pairs that name with its model class
                    // and its request class.
                    var vrgDi01WijzigBevoegdGezagRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01WijzigBevoegdGezag)Serializer.Deserialize(messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01WijzigBevoegdGezag));
                    if (vrgDi01WijzigBevoegdGezagRequest != null)
                    {
                        var vrgDi01WijzigBevoegdGezagRequestMessage = new VrgDi01WijzigBevoegdGezagRequest
                        {
                            Data = vrgDi01WijzigBevoegdGezagRequest,
                        };

                        if (vrgDi01WijzigBevoegdGezagRequest.stuurgegevens != null)
                        {
                            vrgDi01WijzigBevoegdGezagRequestMessage.CorrelationId = vrgDi01WijzigBevoegdGezagRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01WijzigBevoegdGezagRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        // Returning inside the if keeps a successful branch away from the break
                        // and the fallback return at the end.
                        return vrgDi01WijzigBevoegdGezagRequestMessage;
                    }

                    break;
                case "vrgDi01WijzigProcedure":
                    Logger.Info("The received incoming message is of type vrgDi01WijzigProcedure");
                    // Example: a Body whose first child is vrgDi01WijzigProcedure lands here and
                    // yields a VrgDi01WijzigProcedureRequest with success true.
                    var vrgDi01WijzigProcedureRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01WijzigProcedure)Serializer.Deserialize(messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01WijzigProcedure));
                    if (vrgDi01WijzigProcedureRequest != null)
                    {
                        var vrgDi01WijzigProcedureRequestMessage = new VrgDi01WijzigProcedureRequest
                        {
                            Data = vrgDi01WijzigProcedureRequest,
                        };

                        if (vrgDi01WijzigProcedureRequest.stuurgegevens != null)
                        {
                            vrgDi01WijzigProcedureRequestMessage.CorrelationId = vrgDi01WijzigProcedureRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01WijzigProcedureRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01WijzigProcedureRequestMessage;
                    }

                    break;
                case "vrgDi01KoppelZaakAanAanvraag":
                    Logger.Info("The received incoming message is of type vrgDi01KoppelZaakAanAanvraag");
                    var vrgDi01KoppelZaakAanAanvraagRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01KoppelZaakAanAanvraag)Serializer.Deserialize(
                            messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01KoppelZaakAanAanvraag));
                    // Data keeps the deserialized model object itself, so later steps can read its
                    // fields without parsing XmlMessage again.
                    if (vrgDi01KoppelZaakAanAanvraagRequest != null)
                    {
                        var vrgDi01KoppelZaakAanAanvraagRequestMessage = new VrgDi01KoppelZaakAanAanvraagRequest
                        {
                            Data = vrgDi01KoppelZaakAanAanvraagRequest,
                        };

                        if (vrgDi01KoppelZaakAanAanvraagRequest.stuurgegevens != null)
                        {
                            vrgDi01KoppelZaakAanAanvraagRequestMessage.CorrelationId = vrgDi01KoppelZaakAanAanvraagRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01KoppelZaakAanAanvraagRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01KoppelZaakAanAanvraagRequestMessage;
                    }

                    break;
                case "vrgDi01OpvragenOrganisatieGegevens":
                    Logger.Info("The received incoming message is of type vrgDi01OpvragenOrganisatieGegevens");
                    var vrgDi01OpvragenOrganisatieGegevensRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01OpvragenOrganisatieGegevens)Serializer.Deserialize(
                            messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01OpvragenOrganisatieGegevens));
                    // Like the other cases, this one does not check the content of the model
                    // beyond null; any further rules are left to whoever handles the request.
                    if (vrgDi01OpvragenOrganisatieGegevensRequest != null)
                    {
                        var vrgDi01OpvragenOrganisatieGegevensRequestMessage = new VrgDi01OpvragenOrganisatieGegevensRequest
                        {
                            Data = vrgDi01OpvragenOrganisatieGegevensRequest,
                        };

                        if (vrgDi01OpvragenOrganisatieGegevensRequest.stuurgegevens != null)
                        {
                            vrgDi01OpvragenOrganisatieGegevensRequestMessage.CorrelationId = vrgDi01OpvragenOrganisatieGegevensRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01OpvragenOrganisatieGegevensRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01OpvragenOrganisatieGegevensRequestMessage;
                    }

                    break;
                case "vrgDi01AanhoudenBeslissing":
                    Logger.Info("The received incoming message is of type vrgDi01AanhoudenBeslissing");
                    var vrgDi01AanhoudenBeslissingRequest =
                        (LvoModel.LandelijkeVoorziening.vrgDi01AanhoudenBeslissing)Serializer.Deserialize(
                            messageNode.OuterXml, typeof(LvoModel.LandelijkeVoorziening.vrgDi01AanhoudenBeslissing));
                    // The branch is the same as the others, changed only in its model and request
                    // class. A change to the shared pattern has to be made in all eight branches.
                    if (vrgDi01AanhoudenBeslissingRequest != null)
                    {
                        var vrgDi01AanhoudenBeslissingRequestMessage = new VrgDi01AanhoudenBeslissingRequest
                        {
                            Data = vrgDi01AanhoudenBeslissingRequest,
                        };

                        if (vrgDi01AanhoudenBeslissingRequest.stuurgegevens != null)
                        {
                            vrgDi01AanhoudenBeslissingRequestMessage.CorrelationId = vrgDi01AanhoudenBeslissingRequest.stuurgegevens.referentienummer;
                        }

                        vrgDi01AanhoudenBeslissingRequestMessage.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return vrgDi01AanhoudenBeslissingRequestMessage;
                    }

                    break;
                // Unknown names return a fresh empty request rather than null, so the out value in
                // GetMessage is non-null even though success is false.
                default:
                    success = false;
                    return new ForwardToOloRequest();
            }

            // Reached only through a break, that is, when a known type deserialized to null.
            return forwardToOloRequest;
        }

        #endregion
    }
}
