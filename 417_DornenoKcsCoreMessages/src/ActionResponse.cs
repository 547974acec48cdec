/*
 * Base reply carrying an ActionResult and an error text. LinkEntityResponse, LockEntityResponse
 * and UnlinkRelatedEntityResponse derive from it and add nothing to these two values.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ActionResponse : Message
    {
        string errorMessage = string.Empty;
        public ActionResponse()
        {
        }

        public ActionResponse(ActionResult result, string errorMessage)
        {
            Result = result;
            ErrorMessage = errorMessage;
            
        }

        /// <summary>
        /// With the parameterless constructor this stays 0, which is ActionResult.Success, not
        /// Unknown.
        /// </summary>
        public ActionResult Result { get; set; }
        public string ErrorMessage { get; set; }
    }
}
