/*
 * Serializable BusinessExceptionMessage subtype that adds no members; only its type sets it apart.
 */
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Sessions.Messages
{
    [Serializable]
    public class SessionBusinessExceptionMessage : BusinessExceptionMessage
    {
        public SessionBusinessExceptionMessage()
        {
        }
    }
}
