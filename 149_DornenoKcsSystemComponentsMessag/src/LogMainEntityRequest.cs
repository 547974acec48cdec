using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    /// <summary>
    /// Request for logging MainEntities
    /// </summary>
    [Serializable]
    public class LogMainEntityRequest : Message
    {
        /// <summary>
        /// Request for logging MainEntities
        /// </summary>
        public LogMainEntityRequest()
        { }

        /// <summary>
        /// Request for logging MainEntities
        /// </summary>
        public LogMainEntityRequest(MainEntityLogDto mainEntityLogDto)
        {
            // Stores the given dto reference as is; a null argument leaves the property null.
            MainEntityLog = mainEntityLogDto;
        }

        /// <summary>
        /// Set by the second constructor; stays null when the parameterless one is used.
        /// </summary>
        public MainEntityLogDto MainEntityLog { get; set; }
    }
}
