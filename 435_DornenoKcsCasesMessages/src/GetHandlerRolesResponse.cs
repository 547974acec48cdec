/*
 * Response holding handler role names as strings. HandlerRoles stays null until the sender assigns
 * a list.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Cases.Messages
{
    [Serializable]
    public class GetHandlerRolesResponse : Message
    {
        public GetHandlerRolesResponse()
        {
        }
        public System.Collections.Generic.List<string> HandlerRoles { get; set; }
    }
}
