using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message where a document is
    /// locked.
    /// </summary>
    [Serializable]
    [NoTransaction]
    [NoAuthenticationRequired]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class LockDocumentResponse : Message
    {
    }
}
