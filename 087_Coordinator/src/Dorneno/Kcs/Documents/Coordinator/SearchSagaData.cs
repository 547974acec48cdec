/*
 * Saga state: Id links correlated messages to the instance, ReturnAddress holds where answers go,
 * and SearchStatus holds per-handler status, where null means still active.
 */
using System;
using Rebus.Sagas;
using System.Collections.Generic;

namespace Dorneno.Kcs.Documents.Coordinator
{
    /// <summary>
    /// SearchSaga data
    /// </summary>
    public class SearchSagaData : ISagaData
    {
        /// <summary>
        /// Gets/sets the saga ID.
        /// </summary>
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }
        public int Revision { get; set; }
        public string Rev { get; set; }
        /// <summary>
        /// Initialised inline so the tracker and UpdateSearchStatus never see a null dictionary on
        /// new saga data.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
}
