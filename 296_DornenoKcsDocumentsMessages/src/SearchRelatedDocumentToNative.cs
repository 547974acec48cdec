/*
 * Holds one main SearchRelatedObject and a list of further ones. It has no Serializable or schema
 * attributes, and its constructor sets neither property.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Messages
{
    /// <summary>
    /// This class contains the retrieved
    /// document message.
    /// </summary>
    public class SearchRelatedDocumentToNative : Message
    {
        public SearchRelatedDocumentToNative()
        {
        }

        public SearchRelatedObject MainItem { get; set; }

        public List<SearchRelatedObject> SearchRelatedObjectList { get; set; }
    }
}
