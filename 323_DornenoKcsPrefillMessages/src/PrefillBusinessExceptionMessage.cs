/*
 * Serializable business exception message for prefill that adds no members to
 * BusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class PrefillBusinessExceptionMessage : BusinessExceptionMessage
    {
        #region Constructors

        public PrefillBusinessExceptionMessage()
        {
        }
    }
}
#endregion
