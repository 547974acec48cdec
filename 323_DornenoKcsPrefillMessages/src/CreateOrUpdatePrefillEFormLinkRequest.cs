/*
 * Serializable message that carries a list of e-form DTOs so that prefill e-form links can be
 * created or updated.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class CreateOrUpdatePrefillEFormLinkRequest : Message
    {
        public List<EFormDto> EFormDtoList { get; set; }

        #region Constructors

        public CreateOrUpdatePrefillEFormLinkRequest()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy, so a null argument leaves
        /// EFormDtoList null.
        /// </summary>
        public CreateOrUpdatePrefillEFormLinkRequest(List<EFormDto> eFormDtoList)
        {
            this.EFormDtoList = eFormDtoList;
        }
        #endregion
    }
}
