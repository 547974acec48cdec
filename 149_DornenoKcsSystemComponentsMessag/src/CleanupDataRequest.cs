using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Cleanup Data request
    /// </summary>
    [Serializable]
    public partial class CleanupDataRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CleanupDataRequest"/> class.
        /// </summary>
        public CleanupDataRequest()
        { }
    }
}
