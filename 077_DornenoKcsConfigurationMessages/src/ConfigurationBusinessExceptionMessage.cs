/*
 * A serializable BusinessExceptionMessage subtype that adds no members, so all its data comes from
 * that base class.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Configuration.Messages
{
    [System.Serializable]
    public class ConfigurationBusinessExceptionMessage : BusinessExceptionMessage
    {
        public ConfigurationBusinessExceptionMessage()
        {
        }
    }
}
