/*
 * Request with a query string, marked ContentToBeLogged, and a source location string.
 */
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages
{
    public class FullTextSearchRequest : Message
    {
        [ContentToBeLogged]
        public string Query { get; set; }
        public string SourceLocation { get; set; }
    }
}
