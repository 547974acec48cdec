/*
 * Declares a serializable subclass of BusinessExceptionMessage that adds no members of its own.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.SystemComponents.Messages
{
    [Serializable]
    public class BasketBusinessExceptionMessage : BusinessExceptionMessage
    {
        /// <summary>
        /// Only chains to the base parameterless constructor and sets nothing itself.
        /// </summary>
        public BasketBusinessExceptionMessage() : base() { }

    }
}
