using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Response message for logging MainEntities
    /// </summary>
    [Serializable]
    public class LogMainEntityResponse : Core.Messages.ActionResponse
    {
        /// <summary>
        /// Response message for logging MainEntities
        /// </summary>
        public LogMainEntityResponse()
        { }
    }
}
