/*
 * Serializable reply to a start-prefill request that holds a list of base DTOs, the list type that
 * StartContentRequest accepts.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class StartPrefillResponse : Message
    {
        public List<BaseDto> BaseDtoList { get; set; }

        #region Constructors

        public StartPrefillResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy.
        /// </summary>
        public StartPrefillResponse(List<BaseDto> baseDtoList)
        {
            this.BaseDtoList = baseDtoList;
        }
    }
}
#endregion
