using Rebus.Sagas;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Saga defenition for sending emails
    /// </summary>
    public class SendEmailSagaData : ISagaData
    {
        /// <summary>
        /// Id of the saga instance - sign and session
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Current user session
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// Original message id
        /// </summary>
        public string OriginalMessageId { get; set; }

        /// <summary>
        /// Return address to whom to respond
        /// </summary>
        public string ReturnAddress { get; set; }
        
        /// <summary>
        /// Saga revision
        /// </summary>
        public int Revision { get; set; }

        /// <summary>
        /// Email ID
        /// </summary>
        public string EmailId { get; set; }
        
        /// <summary>
        /// ID of the current Logged user
        /// </summary>
        public string UserId { get; set; }

        // the Id must be unique and must remain consistent between all messages that wish to access this saga data instance
        // - we'll use this for optimistically concurrent updates
        public string UniqueId { get; set; }

        /// <summary>
        /// Sent email ID
        /// </summary>
        public string SentEmailId { get; set; }
    }
}
