/*
 * Holds a start date and an end date, which ProductDto uses for its publish period; no ordering
 * between them is enforced.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Dorneno.Kcs.Products.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.DTO)]
    public class PeriodDto : BaseDto
    {
        public DateTime StartDate;
        public DateTime EndDate;
    }
}
