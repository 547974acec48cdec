/*
 * Holds the state an NServiceBus saga keeps between messages, through the IContainSagaData and
 * ISagaEntity interfaces. Id, Originator and OriginalMessageId are the members those interfaces
 * define; the rest carry the request message, a person or company, content type, application code
 * and any captured exception. Every property is virtual, so subclasses or generated proxies can
 * override it.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Connect.Dtos;
using NServiceBus.Saga;
using System;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class QuestionHandlerSaga : IContainSagaData, ISagaEntity
    {
        /// <summary>
        /// These fields start as String.Empty, so the three string properties read as empty rather
        /// than null until set; assigning null stores null.
        /// </summary>
        private string uniqueId = String.Empty;
        private string originator = String.Empty;
        private string originalMessageId = String.Empty;

        #region [ Properties ]

        /// <summary>
        /// Id has no initializer, so it stays Guid.Empty until assigned.
        /// </summary>
        public virtual Guid Id { get; set; }

        public virtual string Originator
        {
            get
            {
                return originator;
            }
            set
            {
                originator = value;
            }
        }

        public virtual string OriginalMessageId
        {
            get
            {
                return originalMessageId;
            }
            set
            {
                originalMessageId = value;
            }
        }

        public virtual string UniqueId
        {
            get
            {
                return uniqueId;
            }
            set
            {
                uniqueId = value;
            }
        }

        public virtual RequestMessage RequestMessage { get; set; }

        public virtual PersonDto Person { get; set; }

        public virtual CompanyDto Company { get; set; }

        public virtual string ContentType { get; set; }

        public virtual Exception ErrorDetails { get; set; }

        public virtual string ApplicationCode { get; set; }

        #endregion
    }
}
