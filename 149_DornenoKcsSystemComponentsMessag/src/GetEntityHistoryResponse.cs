using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Entity History
    /// </summary>
    public partial class GetEntityHistoryResponse : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEntityHistoryResponse"/> class.
        /// </summary>
        public GetEntityHistoryResponse()
        { }

    }
}
