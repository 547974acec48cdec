/*
 * A serializable Message subtype that declares no members of its own.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Configuration.Messages
{
    [System.Serializable]
    public class UpdateApplicationInfo : Message
    {
        public UpdateApplicationInfo()
        {
        }
    }
}
