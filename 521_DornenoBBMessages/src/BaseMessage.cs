/*
 * Gives derived message types a shared, settable correlation id string.
 */
using System;

namespace Dorneno.BB.Messages
{
    [Serializable]
    public class BaseMessage
    {
        public string CorelationId { get; set; }
    }
}
