using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Cleanup Files request
    /// </summary>
    [Serializable]
    public partial class CleanupFilesRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CleanupFilesRequest"/> class.
        /// </summary>
        public CleanupFilesRequest()
        { }
    }
}
