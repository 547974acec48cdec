/*
 * Serializable request base; its parameterless constructor does nothing beyond what
 * RequestMessage's default construction does.
 */
using Dorneno.Integrations.Base.Messages;
using System;

namespace Dorneno.Integrations.StUFLVO.Messages.Forward
{
    [Serializable]
    public class ForwardStufLvoRequest : RequestMessage
    {
        public ForwardStufLvoRequest()
        {
        }
    }
}
