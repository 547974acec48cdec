/*
 * Serializable search response that holds a list of issue DTOs.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Issues.Messages
{
    [Serializable]
    public class SearchIssueResponse : Message
    {
        public List<IssueDto> IssueDtoList { get; set; }

        public SearchIssueResponse() { }

        /// <summary>
        /// Keeps the caller's list reference as given, so a null argument stays null.
        /// </summary>
        public SearchIssueResponse(List<IssueDto> issueDtoList) : base()
        {
            IssueDtoList = issueDtoList;
        }
    }
}
