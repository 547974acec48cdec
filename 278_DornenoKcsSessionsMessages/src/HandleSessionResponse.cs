/*
 * Serializable Message that keeps an ActionResult in its own property instead of inheriting one
 * from ActionResponse.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
	public class HandleSessionResponse : Message
    {
	    public ActionResult ActionResult { get; set; }

        /// <summary>
        /// Leaves ActionResult at its type's default value.
        /// </summary>
        public HandleSessionResponse() { }
        public HandleSessionResponse(ActionResult actionResult)
        {
            ActionResult = actionResult;
        }
    }
}
