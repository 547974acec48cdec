/*
 * Request message whose only payload is an email address, used to fetch one issue's details.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Dtos;
using System;

namespace Dorneno.Kcs.Issues.Messages
{
    [Serializable]
    public class FetchIssueDetailRequest : Message
    {
        public FetchIssueDetailRequest() { }

        public string emailAddress { get; set; }
    }
}
