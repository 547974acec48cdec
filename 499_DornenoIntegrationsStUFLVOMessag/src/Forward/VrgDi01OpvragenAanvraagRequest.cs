/*
 * ForwardToOloRequest subtype whose only addition is a vrgDi01OpvragenAanvraag payload.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;
using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFLVO.Messages.Forward
{
    [Serializable]
    public class VrgDi01OpvragenAanvraagRequest : ForwardToOloRequest
    {
        /// <summary>
        /// Stays null until a caller sets it; nothing here validates it.
        /// </summary>
        [DataMember]
        public vrgDi01OpvragenAanvraag Data { get; set; }
    }
}
