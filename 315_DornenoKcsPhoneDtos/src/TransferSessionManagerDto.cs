/*
 * Pairs a transfer's source and target, each given by number and employee identifier, with the
 * session held as an untyped object.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]
    public class TransferSessionManagerDto : BaseDto
    {
        public string SourceNumber;
        public string SourceEmployeeId;
        
        public string TargetNumber;
        public string TargetEmployeeId;
        public object Session;

    }
}
