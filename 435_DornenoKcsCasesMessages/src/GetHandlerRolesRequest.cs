/*
 * Request for handler roles that declares no members of its own.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class GetHandlerRolesRequest : Message
    {
        public GetHandlerRolesRequest()
        {
        }
    }
}
