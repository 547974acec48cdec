using System;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Sagas;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// SendEmailSagaData is the object where the Saga data is being stored
    /// </summary>
    public class SendEmailSagaData : ISagaData
    {
        /// <summary>
        /// Id, Revision and the other base fields belong to the ISagaData contract that Rebus
        /// keeps; Revision guards concurrent updates to one saga instance.
        /// </summary>
        public Guid Id { get; set; }
        public string SessionId { get; set; }
        public string OriginalMessageId { get; set; }
        public string ReturnAddress { get; set; }
        public int Revision { get; set; }

        /// <summary>
        /// These hold the per-send state kept across the several messages of one send.
        /// </summary>
        public string EmailId { get; set; }
        public string UserId { get; set; }
        public string UniqueId { get; set; }
    }
}
