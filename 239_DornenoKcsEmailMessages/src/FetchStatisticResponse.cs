/*
 * Response message carrying a list of EmailStatisticDto items. The list is null until assigned,
 * because the constructor creates none.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class FetchStatisticResponse : Message
    {
        public List<EmailStatisticDto> StatisticList { get; set; }
        public FetchStatisticResponse()
        {
        }
    }
}
