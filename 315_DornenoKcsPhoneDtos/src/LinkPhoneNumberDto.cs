/*
 * Declares no members of its own and inherits everything from LinkDataDto.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Schema(ClassType.Model)]
    public class LinkPhoneNumberDto : LinkDataDto
    {
    }
}
