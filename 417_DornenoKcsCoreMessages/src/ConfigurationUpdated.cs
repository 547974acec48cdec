/*
 * Message with no fields of its own; only its type and the base Message properties carry
 * information.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class ConfigurationUpdated:Message
    {
        public ConfigurationUpdated()
        {

        }
    }
}
