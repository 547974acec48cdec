/*
 * Serializable request that starts content from a link URL, a list of base DTOs, which is the
 * shape StartPrefillResponse returns, and a product identifier.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Prefill.Messages
{
    [Serializable]
    public class StartContentRequest : Message
    {
        public string LinkUrl { get; set; }
        public List<BaseDto> BaseDtoList { get; set; }
        public string ProudctId { get; set; }

        #region Constructors

        public StartContentRequest()
        {
        }

        /// <summary>
        /// The productId argument is stored in ProudctId, and the list reference is kept without a
        /// copy.
        /// </summary>
        public StartContentRequest(string linkUrl, List<BaseDto> baseDtoList, string productId)
        {
            this.LinkUrl = linkUrl;
            this.BaseDtoList = baseDtoList;
            this.ProudctId = productId;
        }
    }
}
#endregion
