using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the response for the message where the detail of a
    /// document is retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [NoTransaction]
    [NoAuthenticationRequired]
    public class FetchDocumentDetailResponse : FetchDetailResponse
    {
    }
}
