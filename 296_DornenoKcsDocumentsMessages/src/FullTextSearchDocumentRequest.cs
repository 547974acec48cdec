using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the message where documents are to be searched using
    /// a full text search.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    [DomainAttribute(EntityFqdn.Document, MessageActionType.FullTextSearch)]
    public class FullTextSearchDocumentRequest : FullTextSearchRequest
    {
    }
}
