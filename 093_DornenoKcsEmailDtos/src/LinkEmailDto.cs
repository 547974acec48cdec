/*
 * Specializes LinkDataDto for email links without adding members; EmailDto.LinkedEntityList holds
 * these.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Email.Dtos {
    [Serializable]
    [Schema(ClassType.DTO)]
    public class LinkEmailDto : LinkDataDto
    {
    }
}
