/*
 * Serializable Message naming one session by its SessionIdentifier string.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
	public class HandleSessionRequest : Message
    {
	    public string SessionIdentifier { get; set; }

        public HandleSessionRequest(){}
		/// <summary>
		/// Stores the identifier unchanged; null or empty values are not rejected here.
		/// </summary>
		public HandleSessionRequest(string sessionIdentifier)
		{
			SessionIdentifier = sessionIdentifier;
		}
    }
}
