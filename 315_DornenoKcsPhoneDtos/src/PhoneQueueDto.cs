/*
 * Declares no members, so it carries only what BaseDto defines.
 */
using Dorneno.Kcs.Core.Dtos;
using System;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]
    public class PhoneQueueDto : BaseDto
    {

    }
}
