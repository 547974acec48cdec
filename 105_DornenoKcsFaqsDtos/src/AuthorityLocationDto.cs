/*
 * Ties an AuthorityDto to a location identifier string; both fields stay null until they are set.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AuthorityLocationDto : BaseDto
    {
        public AuthorityDto Authority;
        public string Identifier;
    }
}
