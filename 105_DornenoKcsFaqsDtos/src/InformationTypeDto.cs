/*
 * Identifier and label for OwmsCoreDto's information type; unlike the other DTOs here it has no
 * base class.
 */
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class InformationTypeDto
    {
        public string Identifier;
        public string Label;
    }
}
