namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUFZKN.Common;

    /// <summary>
    /// Notification for sending new document message to queue.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SendFinalDocumentNotificationRequest : BaseMessage
    {
        /// <summary>
        /// Gets or sets the new document dto.
        /// </summary>
        [DataMember]
        public DocumentDto NewDocument { get; set; }

        /// <summary>
        /// Gets or sets the old document dto.
        /// </summary>
        [DataMember]
        public DocumentDto OldDocument { get; set; }

        /// <summary>
        /// Gets or sets the change type.
        /// </summary>
        [DataMember]
        public Base.Dtos.SendCaseNotificationTypeDto ChangeType { get; set; }

        /// <summary>
        /// Gets or sets the InitiatedBy.
        /// </summary>
        [DataMember]
        public string InitiatedBy { get; set; }

        /// <summary>
        /// Gets or sets the ExcludeFiles.
        /// </summary>
        [DataMember]
        public List<string> ExcludeFiles { get; set; }
    }
}
