/*
 * Serializable ActionResponse that pairs the inherited Result with a ReferenceNumber string.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
	public class CreateOrUpdateSessionResponse : ActionResponse
    {
	    public string ReferenceNumber { get; set; }

        public CreateOrUpdateSessionResponse() { }
        /// <summary>
        /// Sets both values as passed, with no checks; the empty constructor leaves ReferenceNumber
        /// null and Result as ActionResponse initializes it.
        /// </summary>
        public CreateOrUpdateSessionResponse(ActionResult actionResult, string referenceNumber)
		{
			Result = actionResult;
			ReferenceNumber =referenceNumber;
		}
    }
}
