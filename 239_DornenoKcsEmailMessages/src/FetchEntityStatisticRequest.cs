/*
 * Request message with three free-form strings, FilterBy, FilterOption and Condition, all null by
 * default. Its fields match FetchStatisticRequest one for one.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchEntityStatisticRequest : Message
    {
        public string FilterBy { get; set; }
        public string FilterOption { get; set; }
        public string Condition { get; set; }
        public FetchEntityStatisticRequest()
        {
        }
    }
}
