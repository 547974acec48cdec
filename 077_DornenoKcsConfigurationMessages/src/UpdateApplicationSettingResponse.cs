/*
 * A serializable ActionResponse subtype that adds no members, so all its state comes from that
 * base.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Configuration.Messages
{
    [System.Serializable]
    public class UpdateApplicationSettingResponse : ActionResponse
    {
        public UpdateApplicationSettingResponse()
        {
        }
    }
}
