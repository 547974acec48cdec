using Dorneno.Kcs.Core;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Settings for one email notification. Unlike most types here it has no serialization
    /// attributes. IsEnabled starts as false, so a new instance is disabled until it is set.
    /// </summary>
    public class EmailNotificationDto
    {
        /// <summary>
        /// Notification ID.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the email notification subject.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the email notification HTML body.
        /// </summary>
        public string HtmlBody { get; set; }

        /// <summary>
        /// Gets or sets if the email notification is enabled.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the email notification type.
        /// </summary>
        public EmailNotificationType Type { get; set; }
    }
}
