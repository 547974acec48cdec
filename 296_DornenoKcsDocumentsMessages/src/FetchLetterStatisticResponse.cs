using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message where letter statistic is retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class FetchLetterStatisticResponse : Message
    {
        /// <summary>
        /// Letter counts come back as the shared entity statistic DTO.
        /// </summary>
        public EntityStatisticDto LetterStatisticDto { get; set; }
    }
}
