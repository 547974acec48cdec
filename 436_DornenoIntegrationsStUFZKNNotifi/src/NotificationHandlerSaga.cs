/*
 * Holds the per-instance state of an NServiceBus saga: the identity and reply fields that the saga
 * data interface asks for, plus the request, the person and company lists, content type, return
 * address, any captured exception and a settings manager. Every member is a plain property, so the
 * class carries no behaviour of its own.
 */
namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    using System;
    using System.Collections.Generic;
    using Dorneno.Integrations.Base.Messages;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Connect.Dtos;
    using NServiceBus.Saga;

    public class NotificationHandlerSaga : IContainSagaData, ISagaEntity
    {
        /// <summary>
        /// Starting at string.Empty makes these three properties read as empty, not null, until
        /// assigned; a null passed to a setter is still stored as given.
        /// </summary>
        private string uniqueId = string.Empty;
        private string originator = string.Empty;
        private string originalMessageId = string.Empty;

        public virtual Guid Id { get; set; }

        public virtual string Originator
        {
            get
            {
                return this.originator;
            }
            set
            {
                this.originator = value;
            }
        }

        public virtual string OriginalMessageId
        {
            get
            {
                return this.originalMessageId;
            }
            set
            {
                this.originalMessageId = value;
            }
        }

        public virtual string UniqueId
        {
            get
            {
                return this.uniqueId;
            }
            set
            {
                this.uniqueId = value;
            }
        }

        public virtual RequestMessage RequestMessage { get; set; }

        /// <summary>
        /// Unlike the strings, these lists start as null, so code must create them before adding
        /// items.
        /// </summary>
        public virtual List<PersonDto> Persons { get; set; }

        public virtual List<CompanyDto> Companies { get; set; }

        public virtual string ContentType { get; set; }

        public virtual Exception ErrorDetails { get; set; }

        public virtual string ReturnAddress { get; set; }

        public virtual IConfigurationSettingManager ConfigurationSettingManager { get; set; }
    }
}
