using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Sessions.Messages
{
    /// <summary>
    /// One request covers both locking and unlocking, and the flag chooses between them.
    /// </summary>
    [Serializable]
	public class LockOrUnlockSessionRequest : Message
    {
	    public string SessionIdentifier { get; set; }
	    public bool SessionStatus { get; set; }

        public LockOrUnlockSessionRequest(){}
		/// <summary>
		/// sessionStatus is copied to SessionStatus; this constructor leaves
		/// the lock rules to the receiver.
		/// </summary>
		public LockOrUnlockSessionRequest(string sessionIdentifier, bool sessionStatus)
		{
			SessionIdentifier = sessionIdentifier;
			SessionStatus = sessionStatus;
		}
    }
}
