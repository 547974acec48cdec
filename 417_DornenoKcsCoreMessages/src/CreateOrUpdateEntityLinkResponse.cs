/*
 * Reply carrying a single ActionResult. The parameterless constructor leaves it at 0, which reads
 * as Success rather than Unknown.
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
    public class CreateOrUpdateEntityLinkResponse : Message
    {
        public CreateOrUpdateEntityLinkResponse()
        {
        }
        public CreateOrUpdateEntityLinkResponse(ActionResult actionResult)
        {
            ActionResult = actionResult;
        }
        public ActionResult ActionResult { get; set; }
    }
}
