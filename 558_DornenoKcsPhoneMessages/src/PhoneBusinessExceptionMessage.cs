using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Messages
{
    /// <summary>
    /// A phone handler's failure, sent to the phone hub in place of its normal answer.
    /// </summary>
    [Serializable]
    public class PhoneBusinessExceptionMessage : BusinessExceptionMessage
    {
    }
}
