using System;
using System.Collections.Generic;
using Rebus.Sagas;

namespace Dorneno.Kcs.Tasks.Cdr
{
	/// <summary>
	/// A saga data to save properties to when you're routing more messages
    /// It Must implement <see cref="ISagaData"/>
	/// </summary>
	public class SendTaskReminderSagaData : ISagaData
    {
        /// <summary>
        /// Rebus uses Id for correlation and Revision for optimistic concurrency.
        /// </summary>
        public Guid Id { get; set; }//Must Have
        public int Revision { get; set; }//Must Have
        /// <summary>
        /// The reminder groups whose email response is still awaited, and for each email's
        /// MessageId the reminder ids and handler it covers.
        /// </summary>
        public int NumberOfReminders { get; set; }
        public Dictionary<string, Dictionary<string, string>> SentEmailHandlerDictionary { get; set; }
    }
}
