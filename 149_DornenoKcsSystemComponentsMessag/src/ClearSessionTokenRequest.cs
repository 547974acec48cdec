using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Clear Session Token request
    /// </summary>
    [Serializable]
    public class ClearSessionTokenRequest : Message
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearSessionTokenRequest"/> class.
        /// </summary>
        public ClearSessionTokenRequest()
        { }

        #endregion
    }
}
