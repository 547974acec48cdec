using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Entity History
    /// </summary>
    public partial class GetEntityHistoryRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEntityHistoryRequest"/> class.
        /// </summary>
        public GetEntityHistoryRequest()
        { }

    }
}
