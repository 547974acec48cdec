using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Documents.Messages
{
    using System.Collections.Generic;

    /// <summary>
    /// This class contains the response for the message where the all document
    /// types are retrieved.
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.NonEntityMessage)]
    public class GetDocumentTypesResponse : Message
    {
        /// <summary>
        /// Type names as plain strings; may be null when no list was set.
        /// </summary>
        public List<string> DocumentTypes { get; set; }
    }
}
