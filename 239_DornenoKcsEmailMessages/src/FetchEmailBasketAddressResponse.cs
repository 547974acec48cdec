/*
 * Response message holding a list of EmailBasketAddressDto entries. The parameterless constructor
 * creates no list, so EmailBasketAddressDtoList is null rather than empty until it is assigned.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchEmailBasketAddressResponse : Message
    {
        public FetchEmailBasketAddressResponse()
        {
        }
        public List<EmailBasketAddressDto> EmailBasketAddressDtoList { get; set; }
    }
}
