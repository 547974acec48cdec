/*
 * Reply pairing an ActionResult with a BaseDto. DetailDto is a field, so the InstantiateFrom
 * overload that copies properties from a prepared reply skips it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchDetailResponse:Message
    {
        public ActionResult Result { get; set; }
        public BaseDto DetailDto;
    }
}
