/*
 * Wraps each BevoegdGezag message type from StUF-LVO v0312 in its own request class, so it can
 * travel as a RequestMessage. Every wrapper derives from the empty StufLvoRequest base and carries
 * exactly one Data property that holds the generated message object. The classes are grouped by
 * message family: the omv and wwv Di01 and Du01 messages first, then the vrg Di01 messages. Apart
 * from the type of Data, the wrappers are identical, so only their runtime type tells them apart.
 */
namespace Dorneno.Integrations.StUFLVO.Messages.Reception
{
    using Dorneno.Integrations.Base.Messages;

    #region GENERIC STUFLVO MESSAGES
    /// <summary>
    /// All generic request that the StUF-LVO proxy can receive.
    /// </summary>
    [System.Serializable()]
    public class StufLvoRequest : RequestMessage
    {
    }
    #endregion

    #region OMBOUWVERGUNNING METHODS

    /// <summary>
    /// The omv Di01 and Du01 messages are carried by separate wrappers, so one class never holds
    /// both.
    /// </summary>
    [System.Serializable()]
    public class OmvDi01AanbiedenAanvraagRequest : StufLvoRequest
    {
        /// <summary>
        /// Data is the only content of the wrapper, and the base class adds no members of its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDi01AanbiedenAanvraag Data { get; set; }
    }

    /// <summary>
    /// Has the same shape as the omv Di01 wrapper but holds the wwv variant of the message.
    /// </summary>
    [System.Serializable()]
    public class WwvDi01AanbiedenAanvraagRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDi01AanbiedenAanvraag Data { get; set; }
    }

    [System.Serializable()]
    public class OmvDu01LeverenAanvraagRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.omvDu01LeverenAanvraag Data { get; set; }
    }

    /// <summary>
    /// Completes the omv and wwv pair for Du01, which matches the pair for Di01 above.
    /// </summary>
    [System.Serializable()]
    public class WwvDu01LeverenAanvraagRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.wwvDu01LeverenAanvraag Data { get; set; }
    }
    #endregion

    #region AANVRAGEN VERGUNNING METHODS
    /// <summary>
    /// The vrg wrappers start here, and each one holds a different vrg Di01 message type.
    /// </summary>
    [System.Serializable()]
    public class VrgDi01AanvragenVooroverlegRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01AanvragenVooroverleg Data { get; set; }
    }

    [System.Serializable()]
    public class VrgDi01AanvragenAdviesRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01AanvragenAdvies Data { get; set; }
    }

    [System.Serializable()]
    public class VrgDi01IndienenAanvullingRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01IndienenAanvulling Data { get; set; }
    }

    [System.Serializable()]
    public class VrgDi01VoegAdviesToeRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01VoegAdviesToe Data { get; set; }
    }
  
    /// <summary>
    /// IntrekkenAanvraag and VerwijderenAanvraag below are distinct message types, so each has its
    /// own wrapper.
    /// </summary>
    [System.Serializable()]
    public class VrgDi01IntrekkenAanvraagRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01IntrekkenAanvraag Data { get; set; }
    }

    [System.Serializable()]
    public class VrgDi01VerwijderenAanvraagRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01VerwijderenAanvraag Data { get; set; }
    }

    /// <summary>
    /// The last vrg wrapper follows the same single Data pattern as all the others.
    /// </summary>
    [System.Serializable()]
    public class VrgDi01WijzigGemachtigdeRequest : StufLvoRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag.vrgDi01WijzigGemachtigde Data { get; set; }
    }
    #endregion
}
