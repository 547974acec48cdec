using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Carries no members of its own; the type name alone identifies the request.
    /// </summary>
    [Serializable]
    public partial class FetchEmploeeWiseEntityStatisticRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FetchEmploeeWiseEntityStatisticRequest"/> class.
        /// </summary>
        public FetchEmploeeWiseEntityStatisticRequest()
        { }
    }
}
