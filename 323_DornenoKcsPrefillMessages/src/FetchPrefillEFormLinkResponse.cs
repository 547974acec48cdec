/*
 * Serializable message that returns prefill e-form links as a list of e-form DTOs, with the same
 * list shape as the create-or-update request.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class FetchPrefillEFormLinkResponse : Message
    {
        public List<EFormDto> EFormDtoList { get; set; }

        #region Constructors

        public FetchPrefillEFormLinkResponse()
        {
        }

        /// <summary>
        /// Keeps the given list reference, so later changes to that list show through this message.
        /// </summary>
        public FetchPrefillEFormLinkResponse(List<EFormDto> eFormDtoList)
        {
            this.EFormDtoList = eFormDtoList;
        }
    }
}
#endregion
