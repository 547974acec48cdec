/*
 * Turns a received StUF-LVO reception message into the matching request entity, as an extension
 * method on StufLvoRequest. CreateEntity rejects null arguments and then tests the message against
 * eleven request classes in a fixed order with as-casts. The first match builds its entity from
 * the message's Data and stamps MessageType with a fixed name. Eight entity kinds also get the FTP
 * manager, while the VrgDi01IntrekkenAanvraag, VrgDi01VerwijderenAanvraag and
 * VrgDi01WijzigGemachtigde entities are built from Data alone. A message of any other class ends
 * in a business exception, so the method returns an entity or throws, never null.
 */
using log4net;

using Dorneno.Integrations.Common.FTP;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Messages.Reception;

namespace Dorneno.Integrations.StUFLVO.StUFEntities {

    public static class StufLvoRequestEntityFactory {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufLvoRequestEntityFactory));

        /// <summary>
        /// Creates an entity from the received messages
        /// </summary>
        public static BaseStUfLvoRequestEntity CreateEntity(this StufLvoRequest message, IFtpManager ftpManager) {
            // Start and end are logged at debug level; the end line is skipped whenever an
            // exception leaves the method.
            Logger.Debug("CreateEntity: Starts");
            // Both arguments are checked before any type test, so a null ftpManager is refused
            // even for the three message kinds whose entities never receive it.
            if (message == null) { throw new System.ArgumentNullException("message"); }
            if (ftpManager == null) { throw new System.ArgumentNullException("ftpManager"); }

            // The message object itself fills the placeholder, so the logged text is whatever its
            // ToString returns.
            Logger.DebugFormat("MessageType={0}", message);

            // Starts as null; every branch below either assigns it or throws, so the null never
            // reaches the return.
            var baseStufLvoRequestEntity = default(BaseStUfLvoRequestEntity);

            // ---------------------------- Omgevingskundige vergunning ----------------------------

            var omvDi01AanbiedenAanvraag = message as OmvDi01AanbiedenAanvraagRequest;
            // The tests run in this order and stop at the first hit; because as also matches
            // derived classes, a message whose class derives from one tested earlier is claimed by
            // that earlier test.
            if (omvDi01AanbiedenAanvraag != null) {
                // The entity receives only the payload in Data plus the FTP manager; MessageType
                // is set by the object initializer after the constructor has run, so the
                // constructor cannot see it.
                baseStufLvoRequestEntity = new OmvDi01AanbiedenAanvraagEntity(omvDi01AanbiedenAanvraag.Data, ftpManager)
                {
                    MessageType = "OmvDi01AanbiedenAanvraag"
                };
            } else {
                var wwvDi01AanbiedenAanvraag = message as WwvDi01AanbiedenAanvraagRequest;
                if (wwvDi01AanbiedenAanvraag != null) {
                    baseStufLvoRequestEntity = new WwvDi01AanbiedenAanvraagEntity(wwvDi01AanbiedenAanvraag.Data, ftpManager)
                    {
                        MessageType = "WwvDi01AanbiedenAanvraag"
                    };
                } else {
                    var omvDu01LeverenAanvraag = message as OmvDu01LeverenAanvraagRequest;
                    if (omvDu01LeverenAanvraag != null) {
                        baseStufLvoRequestEntity = new OmvDu01LeverenAanvraagEntity(omvDu01LeverenAanvraag.Data, ftpManager)
                        {
                            MessageType = "OmvDu01LeverenAanvraag"
                        };
                    } else {
                        var wwvDu01LeverenAanvraag = message as WwvDu01LeverenAanvraagRequest;
                        if (wwvDu01LeverenAanvraag != null) {
                            baseStufLvoRequestEntity = new WwvDu01LeverenAanvraagEntity(wwvDu01LeverenAanvraag.Data, ftpManager)
                            {
                                MessageType = "WwvDu01LeverenAanvraag"
                            };
                        } else {
                            var vrgDi01AanvragenVooroverleg = message as VrgDi01AanvragenVooroverlegRequest;
                            if (vrgDi01AanvragenVooroverleg != null) {
                                baseStufLvoRequestEntity = new VrgDi01AanvragenVooroverlegEntity(vrgDi01AanvragenVooroverleg.Data, ftpManager)
                                {
                                    MessageType = "VrgDi01AanvragenVooroverleg"
                                };
                            } else {
                                var vrgDi01AanvragenAdvies = message as VrgDi01AanvragenAdviesRequest;
                                if (vrgDi01AanvragenAdvies != null) {
                                    baseStufLvoRequestEntity = new VrgDi01AanvragenAdviesEntity(vrgDi01AanvragenAdvies.Data, ftpManager)
                                    {
                                        MessageType = "VrgDi01AanvragenAdvies"
                                    };
                                } else {
                                    var vrgDi01IndienenAanvulling = message as VrgDi01IndienenAanvullingRequest;
                                    if (vrgDi01IndienenAanvulling != null) {
                                        baseStufLvoRequestEntity = new VrgDi01IndienenAanvullingEntity(vrgDi01IndienenAanvulling.Data, ftpManager)
                                        {
                                            MessageType = "VrgDi01IndienenAanvulling"
                                        };
                                    } else {

                                        var vrgDi01VoegAdviesToe = message as VrgDi01VoegAdviesToeRequest;
                                        if (vrgDi01VoegAdviesToe != null) {
                                            baseStufLvoRequestEntity = new VrgDi01VoegAdviesToeEntity(vrgDi01VoegAdviesToe.Data, ftpManager)
                                            {
                                                MessageType = "VrgDi01VoegAdviesToe"
                                            };
                                        } else {

                                            var vrgDi01IntrekkenAanvraag = message as VrgDi01IntrekkenAanvraagRequest;
                                            if (vrgDi01IntrekkenAanvraag != null) {
                                                // From here on the entities take no FTP manager and
                                                // are built from Data alone.
                                                baseStufLvoRequestEntity = new VrgDi01IntrekkenAanvraagEntity(vrgDi01IntrekkenAanvraag.Data)
                                                {
                                                    MessageType = "VrgDi01IntrekkenAanvraag"
                                                };
                                            } else {

                                                var vrgDi01VerwijderenAanvraag = message as VrgDi01VerwijderenAanvraagRequest;
                                                if (vrgDi01VerwijderenAanvraag != null) {
                                                    baseStufLvoRequestEntity = new VrgDi01VerwijderenAanvraagEntity(vrgDi01VerwijderenAanvraag.Data)
                                                    {
                                                        MessageType = "VrgDi01VerwijderenAanvraag"
                                                    };
                                                } else {

                                                    var vrgDi01WijzigGemachtigde = message as VrgDi01WijzigGemachtigdeRequest;
                                                    if (vrgDi01WijzigGemachtigde != null) {
                                                        baseStufLvoRequestEntity = new VrgDi01WijzigGemachtigdeEntity(vrgDi01WijzigGemachtigde.Data)
                                                        {
                                                            MessageType = "VrgDi01WijzigGemachtigde"
                                                        };
                                                    } else {
                                                        // No listed class matched; the exception carries the
                                                        // code BE120102 and, as its argument, the short
                                                        // runtime class name from GetType().Name, without
                                                        // namespace.
                                                        throw new StUfLvoBusinessException("BE120102", new object[] { message.GetType().Name });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            Logger.Debug("CreateEntity: End");
            // When reached this is always a newly built entity; callers get the base type and
            // reach message-specific behaviour through overridden members such as GetCase.
            return baseStufLvoRequestEntity;
        }

    }
}
