/*
 * Request message with FilterBy, FilterOption and Condition strings, each null until set. It has
 * the same fields as FetchEntityStatisticRequest but is a separate type.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchStatisticRequest : Message
    {
        public string FilterBy { get; set; }
        public string FilterOption { get; set; }
        public string Condition { get; set; }
        public FetchStatisticRequest()
        {
        }
    }
}
