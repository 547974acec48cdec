/*
 * Named time span with a PeriodId and optional start and end dates; either bound may be null.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class PeriodDto : BaseDto
    {
        public string Name;
        public DateTime? Start;
        public DateTime? End;
        public string PeriodId;
    }
}
