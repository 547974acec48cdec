/*
 * Holds a list of data rows and an ExternalSearchEngine together as one object.
 */
using System.Collections.Generic;
using System.Data;

namespace Dorneno.Search
{
    internal class BulkItemIndexContext
    {
        internal List<DataRow> ListOfDataRow { get; set; }
        internal ExternalSearchEngine Engine { get; set; }   
    }
}
