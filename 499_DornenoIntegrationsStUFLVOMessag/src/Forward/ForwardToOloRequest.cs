/*
 * Serializable base for the vrgDi01 request classes; its constructor only chains to
 * ForwardStufLvoRequest.
 */
using Dorneno.Integrations.Base.Messages;
using System;

namespace Dorneno.Integrations.StUFLVO.Messages.Forward
{
    [Serializable]
    public class ForwardToOloRequest : ForwardStufLvoRequest 
    {
        public ForwardToOloRequest() : base()
        {
        }
    }
}
