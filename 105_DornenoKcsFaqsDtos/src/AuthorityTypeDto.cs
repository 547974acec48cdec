/*
 * Names a kind of authority by identifier and name; AuthorityDto holds one of these in
 * AuthorityType.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AuthorityTypeDto : BaseDto
    {
        public string Identifier;
        public string Name;
    }
}
