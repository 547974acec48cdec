using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFLVO.Messages.Forward
{
    /// <summary>
    /// Carries a portal message inward to the back office, unlike the ForwardToOloRequest types,
    /// which go outward.
    /// </summary>
    [Serializable]
    public class ForwardToBackOfficeRequest : ForwardStufLvoRequest
    {

        /// <summary>
        /// The request xml that is received from OLO
        /// </summary>
        [DataMember]
        public StufLvoRequest StUfLvoRequest { get; set; }
    }
}
