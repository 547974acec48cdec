using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Carries no members of its own; the type name alone identifies the response.
    /// </summary>
    [Serializable]
    public partial class FetchEmploeeWiseEntityStatisticResponse : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchEmploeeWiseEntityStatisticResponse"/> class.
        /// </summary>
        public FetchEmploeeWiseEntityStatisticResponse()
        { }
    }
}
