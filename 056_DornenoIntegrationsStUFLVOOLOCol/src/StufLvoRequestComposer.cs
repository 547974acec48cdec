/*
 * Turns an XML file into a typed StufLvoRequest: it reads a serialisable node from the file and
 * dispatches on that node's local name. GetMessage gets the node through CollectorUtility, then
 * GetOloMessageByType matches one of eleven message names and deserialises the node's outer XML
 * into the matching type. It wraps that object in the corresponding request class. Each wrapper
 * carries the deserialised data and the raw XML; when control data is present, it also carries the
 * message's reference number as correlation id. GetMessage catches and logs exceptions and returns
 * false in their place.
 */
using System;
using System.Xml;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using log4net;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
    /// <summary>
    /// Holds no state except the static logger, so one instance can serve any number of calls;
    /// ForwardStufLvoRequestComposer creates a new one per file.
    /// </summary>
    internal class StufLvoRequestComposer
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoRequestComposer));
        public StufLvoRequestComposer() { }

        /// <summary>
        /// Returns true only when a known message name was found and deserialised. On false,
        /// stufLvoRequest is null if the file gave no node or an exception was caught. It is an
        /// empty StufLvoRequest if the name was unknown or deserialisation did not produce the
        /// expected type. Callers should therefore test the return value, not the out value.
        /// </summary>
        public bool GetMessage(string filePath, out StufLvoRequest stufLvoRequest)
        {
            Logger.Debug(@"StufLvoRequest.GetMessage:Start");
            // Both outputs start at their failure values, so an early exit or a caught exception
            // leaves false with a null request.
            stufLvoRequest = null;
            var success = false;
            try
            {
                // If this throws, the catch below turns it into a false result.
                var node = CollectorUtility.GetSerialisableNode(filePath);

                // LocalName ignores any namespace prefix, so a prefixed and an unprefixed
                // omvDi01AanbiedenAanvraag element reach the same case.
                if (node != null)
                    stufLvoRequest = GetOloMessageByType(node.LocalName, node, out success);
            }
            catch (Exception exception)
            {
                // Exceptions, including those thrown during deserialisation, are logged only at
                // Debug level and are not rethrown. With Debug logging off, a failing file just
                // yields false.
                Logger.Debug(exception);
            }
            Logger.Debug(@"StufLvoRequest.GetMessage:End");
            // Holds the flag written by GetOloMessageByType, or false if that method was never
            // reached or threw.
            return success;
        }

        /// <summary>
        /// Matches typeName case-sensitively against eleven names. Each case follows the same
        /// steps: deserialise the outer XML into the named type, give up unless the result is that
        /// type, wrap it, copy the reference number, keep the raw XML and report success. The out
        /// flag is assigned on every return path.
        /// </summary>
        private StufLvoRequest GetOloMessageByType(string typeName, XmlNode messageNode, out bool success)
        {
            Logger.Debug(@"GetOloMessageByType:Start");
            switch (typeName)
            {
                case "omvDi01AanbiedenAanvraag":
                    Logger.Info(@"The received incoming message is of type omvDi01AanbiedenAanvraag");
                    // The is pattern rejects both a null result and an object of another type;
                    // either one falls through to break and the shared failure return after the
                    // switch.
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(omvDi01AanbiedenAanvraag)) is omvDi01AanbiedenAanvraag
                        deserialOmvDi01AanbiedenAanvraag)
                    {
                        var request = new OmvDi01AanbiedenAanvraagRequest
                                      {
                                          Data = deserialOmvDi01AanbiedenAanvraag
                                      };

                        // Without stuurgegevens, CorrelationId keeps whatever value the new
                        // request object started with; no error is raised.
                        if (deserialOmvDi01AanbiedenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialOmvDi01AanbiedenAanvraag.stuurgegevens.referentienummer;

                        // The received markup is kept next to the deserialised object, so both
                        // forms of the message travel together.
                        request.XmlMessage = messageNode.OuterXml;
                        // Success is set just before returning, so an exception in any earlier
                        // step of this case leaves the caller's flag false.
                        success = true;
                        return request;
                    }
                    // Reached only when deserialisation gave no omvDi01AanbiedenAanvraag object;
                    // control goes to the failure return after the switch.
                    break;

                // Same steps as the case above, with the wwv type and its
                // WwvDi01AanbiedenAanvraagRequest wrapper.
                case "wwvDi01AanbiedenAanvraag":
                    Logger.Info(@"The received incoming message is of type wwvDi01AanbiedenAanvraag");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(wwvDi01AanbiedenAanvraag)) is wwvDi01AanbiedenAanvraag
                        deserialWwvDi01AanbiedenAanvraag)
                    {
                        var request = new WwvDi01AanbiedenAanvraagRequest
                                      {
                                          Data = deserialWwvDi01AanbiedenAanvraag
                                      };

                        if (deserialWwvDi01AanbiedenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialWwvDi01AanbiedenAanvraag.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // The Du01 delivery variant for omv, handled exactly like the Di01 cases.
                case "omvDu01LeverenAanvraag":
                    Logger.Info(@"The received incoming message is of type omvDu01LeverenAanvraag");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(omvDu01LeverenAanvraag)) is omvDu01LeverenAanvraag
                        deserialOmvDu01LeverenAanvraag)
                    {
                        var request = new OmvDu01LeverenAanvraagRequest
                                      {
                                          Data = deserialOmvDu01LeverenAanvraag
                                      };

                        if (deserialOmvDu01LeverenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialOmvDu01LeverenAanvraag.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // The wwv delivery variant, wrapped in WwvDu01LeverenAanvraagRequest.
                case "wwvDu01LeverenAanvraag":
                    Logger.Info(@"The received incoming message is of type wwvDu01LeverenAanvraag");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(wwvDu01LeverenAanvraag)) is wwvDu01LeverenAanvraag
                        deserialWwvDu01LeverenAanvraag)
                    {
                        var request = new WwvDu01LeverenAanvraagRequest
                                      {
                                          Data = deserialWwvDu01LeverenAanvraag
                                      };

                        if (deserialWwvDu01LeverenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialWwvDu01LeverenAanvraag.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // Each vrg case below follows the same pattern; only the generated type and its
                // wrapper class change.
                case "vrgDi01AanvragenVooroverleg":
                    Logger.Info(@"The received incoming message is of type vrgDi01AanvragenVooroverleg");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01AanvragenVooroverleg)) is vrgDi01AanvragenVooroverleg
                        deserialVrgDi01AanvragenVooroverleg)
                    {
                        var request = new VrgDi01AanvragenVooroverlegRequest
                                      {
                                          Data = deserialVrgDi01AanvragenVooroverleg
                                      };

                        if (deserialVrgDi01AanvragenVooroverleg.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01AanvragenVooroverleg.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // Wrapped in VrgDi01AanvragenAdviesRequest, with its correlation id taken from
                // stuurgegevens when present.
                case "vrgDi01AanvragenAdvies":
                    Logger.Info(@"The received incoming message is of type vrgDi01AanvragenAdvies");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01AanvragenAdvies)) is vrgDi01AanvragenAdvies
                        deserialVrgDi01AanvragenAdvies)
                    {
                        var request = new VrgDi01AanvragenAdviesRequest
                                      {
                                          Data = deserialVrgDi01AanvragenAdvies
                                      };

                        if (deserialVrgDi01AanvragenAdvies.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01AanvragenAdvies.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // A failed deserialisation here also ends at the shared failure return, not at the
                // default branch.
                case "vrgDi01IndienenAanvulling":
                    Logger.Info(@"The received incoming message is of type vrgDi01IndienenAanvulling");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01IndienenAanvulling)) is vrgDi01IndienenAanvulling
                        deserialVrgDi01IndienenAanvulling)
                    {
                        var request = new VrgDi01IndienenAanvullingRequest
                                      {
                                          Data = deserialVrgDi01IndienenAanvulling
                                      };

                        if (deserialVrgDi01IndienenAanvulling.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01IndienenAanvulling.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // Same steps, with VrgDi01VoegAdviesToeRequest as the wrapper.
                case "vrgDi01VoegAdviesToe":
                    Logger.Info(@"The received incoming message is of type vrgDi01VoegAdviesToe");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01VoegAdviesToe)) is vrgDi01VoegAdviesToe
                        deserialVrgDi01VoegAdviesToe)
                    {
                        var request = new VrgDi01VoegAdviesToeRequest
                                      {
                                          Data = deserialVrgDi01VoegAdviesToe
                                      };

                        if (deserialVrgDi01VoegAdviesToe.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01VoegAdviesToe.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // Same steps, with VrgDi01IntrekkenAanvraagRequest as the wrapper.
                case "vrgDi01IntrekkenAanvraag":
                    Logger.Info(@"The received incoming message is of type vrgDi01IntrekkenAanvraag");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01IntrekkenAanvraag)) is vrgDi01IntrekkenAanvraag
                        deserialVrgDi01IntrekkenAanvraag)
                    {
                        var request = new VrgDi01IntrekkenAanvraagRequest
                                      {
                                          Data = deserialVrgDi01IntrekkenAanvraag
                                      };

                        if (deserialVrgDi01IntrekkenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01IntrekkenAanvraag.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // Same steps, with VrgDi01VerwijderenAanvraagRequest as the wrapper.
                case "vrgDi01VerwijderenAanvraag":
                    Logger.Info(@"The received incoming message is of type vrgDi01VerwijderenAanvraag");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01VerwijderenAanvraag)) is vrgDi01VerwijderenAanvraag
                        deserialVrgDi01VerwijderenAanvraag)
                    {
                        var request = new VrgDi01VerwijderenAanvraagRequest
                                      {
                                          Data = deserialVrgDi01VerwijderenAanvraag
                                      };

                        if (deserialVrgDi01VerwijderenAanvraag.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01VerwijderenAanvraag.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // The last recognised name; anything else goes to default.
                case "vrgDi01WijzigGemachtigde":
                    Logger.Info(@"The received incoming message is of type vrgDi01WijzigGemachtigde");
                    if (Serializer.Deserialize(messageNode.OuterXml, typeof(vrgDi01WijzigGemachtigde)) is vrgDi01WijzigGemachtigde
                        deserialVrgDi01WijzigGemachtigde)
                    {
                        var request = new VrgDi01WijzigGemachtigdeRequest
                                      {
                                          Data = deserialVrgDi01WijzigGemachtigde
                                      };

                        if (deserialVrgDi01WijzigGemachtigde.stuurgegevens != null)
                            request.CorrelationId = deserialVrgDi01WijzigGemachtigde.stuurgegevens.referentienummer;

                        request.XmlMessage = messageNode.OuterXml;
                        success = true;
                        return request;
                    }
                    break;

                // An unknown name returns at once with an empty request and false and skips the
                // closing debug log; for example, a root element named foo ends here.
                default:
                    success = false;
                    return new StufLvoRequest();
            }

            // Shared exit for a known name whose deserialisation did not yield the expected type.
            success = false;
            Logger.Debug(@"GetOloMessageByType:End");
            // This is a new, empty StufLvoRequest rather than null, so GetMessage can return a
            // non-null request together with false.
            return new StufLvoRequest();
        }
    }
}
