/*
 * Serializable reply to the create-or-update link request that adds nothing to what ActionResponse
 * already holds.
 */
using Dorneno.Kcs.Core.Messages;
using System;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class CreateOrUpdatePrefillEFormLinkResponse : ActionResponse
    {
        #region Constructors

        public CreateOrUpdatePrefillEFormLinkResponse()
        {
        }
        #endregion
    }
}
