using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Cleanup Obsolete Entries Request
    /// </summary>
    [Serializable]
    public partial class CleanupObsoleteEntriesRequest : Message
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CleanupObsoleteEntriesRequest"/> class.
        /// </summary>
        public CleanupObsoleteEntriesRequest()
        { }

        #endregion
    }
}
