using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Request carrying no data; marked serializable like the other messages so it can be sent as
    /// is.
    /// </summary>
    [Serializable]
    public partial class CleanupSagaDataRequest : Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CleanupSagaDataRequest"/> class.
        /// </summary>
        public CleanupSagaDataRequest()
        { }
    }
}
