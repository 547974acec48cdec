/*
 * Business exception message for links that declares nothing beyond a parameterless constructor.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Links.Messages
{
    using System;

    [Serializable]
    public class LinkBusinessExceptionMessage : BusinessExceptionMessage
    {
        public LinkBusinessExceptionMessage()
        {
        }
    }
}
