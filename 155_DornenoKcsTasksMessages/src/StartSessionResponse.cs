/*
 * Empty reply to a session start, with the same Serializable and DataContract attributes as the
 * request.
 */
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Messages
{
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class StartSessionResponse : Message
    {
        public StartSessionResponse()
        { 
        }
    }
}
