/*
 * Response to a link-to-case action that adds an archived email id to ActionResponse.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class LinkToCaseResponse : ActionResponse
    {
        public LinkToCaseResponse()
        {
        }
        public string ArchivedEmailId { get; set; }
    }
}
