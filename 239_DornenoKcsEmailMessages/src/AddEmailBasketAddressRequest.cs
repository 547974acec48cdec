/*
 * Request message carrying a list of e-mail address strings; a new instance has EmailAddressList
 * null until a caller assigns it.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;
namespace Dorneno.Kcs.Email.Messages
{
    [Serializable, Schema(ClassType.Message)]
    public class AddEmailBasketAddressRequest : Message
    {
        public AddEmailBasketAddressRequest()
        {
        }
        public List<string> EmailAddressList { get; set; }
    }
}
