/*
 * Action response for a delete call that adds no fields of its own.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class DeleteLinkResponse : ActionResponse
    {
        public DeleteLinkResponse()
        {
        }
    }
}
