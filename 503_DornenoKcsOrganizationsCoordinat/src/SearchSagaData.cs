using System;
using System.Collections.Generic;
using Rebus.Sagas;

namespace Dorneno.Kcs.Organizations.Coordinator
{
    /// <summary>
    /// The state of one organization search: where the answers go and which handlers are still
    /// searching, as the other coordinators keep it.
    /// </summary>
    public class SearchSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }
        public int Revision { get; set; }

        /// <summary>
        /// Keyed by handler return address; a null value marks a handler that started but has not
        /// completed.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
}
