namespace Dorneno.Integrations.StUFZKN.Messages
{
    using System;
    using System.Runtime.Serialization;

    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Messaging;
    using Dorneno.Integrations.StUFZKN.Common;

    /// <summary>
    /// Notification for sending new case message to queue.
    /// </summary>
    [Serializable]
    [DataContract]
    [Route(RoutePolicy.NOTIFICATION_QUEUE)]
    public class SendCaseNotificationRequest : BaseMessage
    {
        /// <summary>
        /// Gets or sets the new case dto.
        /// </summary>
        [DataMember]
        public CaseDto NewCase { get; set; }

        /// <summary>
        /// Gets or sets the old case dto.
        /// </summary>
        [DataMember]
        public CaseDto OldCase { get; set; }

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
    }
}
