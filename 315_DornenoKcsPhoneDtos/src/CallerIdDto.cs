/*
 * Carries a caller's number as received and as originally given, whether it was resolved or
 * anonymous, and the matched caller records.
 */
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]

    
    public class CallerIdDto : BaseDto
    {
        public string RawCallerId;
        public string OriginalCallerId;
        public bool Resolved;
        public List<CallerInfoDto> CallerDetails;
        public bool Anonymous;
        public bool IsCallerChanged;
    }
}
