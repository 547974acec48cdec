using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where entity statistic is to be retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class FetchEntityStatisticRequest : Message

    {
        /// <summary>
        /// Filter field, option and condition arrive as plain strings and are read by the handler.
        /// </summary>
        public string FilterBy { get; set; }
        public string FilterOption { get; set; }
        public string Condition { get; set; }
    }
}
