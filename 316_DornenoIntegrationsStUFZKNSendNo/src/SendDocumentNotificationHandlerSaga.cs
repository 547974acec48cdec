/*
 * Persisted state for the document-notification flow. It holds the correlation identifiers, the
 * SendFinalDocumentNotificationRequest being handled, the chosen notification type, the content
 * type, any captured exception and a feedback-sent flag.
 */
using System;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using NServiceBus.Saga;

namespace Dorneno.Integrations.StUFZKN.SendNotificationHandler
{
    public class SendDocumentNotificationHandlerSaga : IContainSagaData, ISagaEntity
    {
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Backing strings start as string.Empty rather than null, so a new saga's getters return a
        /// non-null value until something else is assigned.
        /// </summary>
        private string uniqueId = string.Empty;

        public virtual string Originator
        {
            get { return originator; }
            set { originator = value; }
        }

        private string originator = string.Empty;

        public virtual string OriginalMessageId
        {
            get { return originalMessageId; }
            set { originalMessageId = value; }
        }

        private string originalMessageId = string.Empty;

        public virtual string UniqueId
        {
            get { return uniqueId; }
            set { uniqueId = value; }
        }

        public virtual SendFinalDocumentNotificationRequest RequestMessage { get; set; }


        public virtual SendCaseNotificationTypeDto SendCaseNotificationType { get; set; }

        public virtual string ContentType { get; set; }
        public virtual Exception ErrorDetails { get; set; }

        /// <summary>
        /// Defaults to false in a new saga until set.
        /// </summary>
        public virtual bool IsFeedBackUpdateSent { get; set; }

        /// <summary>
        /// Typed as the IConfigurationSettingManager interface, whereas the case-notification saga
        /// uses the concrete ConfigurationSettingManager.
        /// </summary>
        public virtual IConfigurationSettingManager ConfigurationSettingManager { get; set; }
    }
}
