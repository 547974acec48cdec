/*
 * Request wrapping one PhoneActivityDto, with the same attributes as the phone call request and
 * likewise not derived from Message.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Internal), NoTransaction, NoAuthenticationRequired]
    public class LogPhoneActivityRequest
    {
        public PhoneActivityDto PhoneActivity { get; set; }
    }
}
