/*
 * Serializable request for prefill e-form links that has no fields beyond those inherited from
 * Message.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class FetchPrefillEFormLinkRequest : Message
    {
        #region Constructors

        public FetchPrefillEFormLinkRequest()
        {
        }
    }
}
#endregion
